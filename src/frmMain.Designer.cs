namespace BCPHelper
{
	public partial class frmMain
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.FileDialog = new System.Windows.Forms.OpenFileDialog();
			this._SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tbConnection = new System.Windows.Forms.TabControl();
			this.tbMinimumSet = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblServer = new System.Windows.Forms.Label();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.grbSecurity = new System.Windows.Forms.GroupBox();
			this.rbWindows = new System.Windows.Forms.RadioButton();
			this.rbSQLServer = new System.Windows.Forms.RadioButton();
			this.lblLoginName = new System.Windows.Forms.Label();
			this.txtLoginName = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.cmbDatabases = new System.Windows.Forms.ComboBox();
			this.gbDirection = new System.Windows.Forms.GroupBox();
			this.rbIN = new System.Windows.Forms.RadioButton();
			this.rbOUT = new System.Windows.Forms.RadioButton();
			this.rbQUERYOUT = new System.Windows.Forms.RadioButton();
			this.rbFORMAT = new System.Windows.Forms.RadioButton();
			this.lblSQL = new System.Windows.Forms.Label();
			this.cmbTables = new System.Windows.Forms.ComboBox();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.lblData = new System.Windows.Forms.Label();
			this.txtDataFile = new System.Windows.Forms.TextBox();
			this.btnOpenDataFile = new System.Windows.Forms.Button();
			this.btnGetFile = new System.Windows.Forms.Button();
			this.lblDataSize = new System.Windows.Forms.Label();
			this.lblFormat = new System.Windows.Forms.Label();
			this.txtFormatFile = new System.Windows.Forms.TextBox();
			this.btnOpenFormat = new System.Windows.Forms.Button();
			this.btnGetFormat = new System.Windows.Forms.Button();
			this.lblFormatSize = new System.Windows.Forms.Label();
			this.lblOutPut = new System.Windows.Forms.Label();
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.btnOpenOutPutFile = new System.Windows.Forms.Button();
			this.btnGetOutPut = new System.Windows.Forms.Button();
			this.lblOutPutSize = new System.Windows.Forms.Label();
			this.lblError = new System.Windows.Forms.Label();
			this.txtErrorFile = new System.Windows.Forms.TextBox();
			this.btnOpenErrorFile = new System.Windows.Forms.Button();
			this.btnGetError = new System.Windows.Forms.Button();
			this.lblErrorSize = new System.Windows.Forms.Label();
			this.tbOptions = new System.Windows.Forms.TabPage();
			this.gbDataType = new System.Windows.Forms.GroupBox();
			this.chkUseInbuiltFormats = new System.Windows.Forms.CheckBox();
			this.gbFormatTypes = new System.Windows.Forms.GroupBox();
			this.rbNative = new System.Windows.Forms.RadioButton();
			this.rbChar = new System.Windows.Forms.RadioButton();
			this.rbUniNative = new System.Windows.Forms.RadioButton();
			this.rbUniChar = new System.Windows.Forms.RadioButton();
			this.lblVersion = new System.Windows.Forms.Label();
			this.cbVersion = new System.Windows.Forms.ComboBox();
			this.lblColumnTerm = new System.Windows.Forms.Label();
			this.txtColumnTerm = new System.Windows.Forms.TextBox();
			this.lblRowTerm = new System.Windows.Forms.Label();
			this.txtRowTerm = new System.Windows.Forms.TextBox();
			this.gbOptions = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtMaxErrors = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtFirstRow = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtLastRow = new System.Windows.Forms.TextBox();
			this.lblPacket = new System.Windows.Forms.Label();
			this.txtPacketSize = new System.Windows.Forms.TextBox();
			this.chkboxRegionalFormat = new System.Windows.Forms.CheckBox();
			this.chkboxNULL = new System.Windows.Forms.CheckBox();
			this.chkboxIDENTITY = new System.Windows.Forms.CheckBox();
			this.chkboxQuoted = new System.Windows.Forms.CheckBox();
			this.tbHints = new System.Windows.Forms.TabPage();
			this.gbHint = new System.Windows.Forms.GroupBox();
			this.lblOrder = new System.Windows.Forms.Label();
			this.txtOrder = new System.Windows.Forms.TextBox();
			this.lblKB = new System.Windows.Forms.Label();
			this.txtKB = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtRowsBatch = new System.Windows.Forms.TextBox();
			this.chkboxTABLOCK = new System.Windows.Forms.CheckBox();
			this.chkboxCC = new System.Windows.Forms.CheckBox();
			this.chkboxTriggers = new System.Windows.Forms.CheckBox();
			this.tbBatch = new System.Windows.Forms.TabPage();
			this.gbBatch = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbBatchDB = new System.Windows.Forms.ComboBox();
			this.lstBatchTables = new System.Windows.Forms.CheckedListBox();
			this.chkSelectAll = new System.Windows.Forms.CheckBox();
			this.chkSelectTables = new System.Windows.Forms.CheckBox();
			this.gbBatchAction = new System.Windows.Forms.GroupBox();
			this.rbBatchIN = new System.Windows.Forms.RadioButton();
			this.rbBatchOUT = new System.Windows.Forms.RadioButton();
			this.rbBatchFORMAT = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.txtBatchPath = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtBatchDataEXT = new System.Windows.Forms.TextBox();
			this.chkBatchFormat = new System.Windows.Forms.CheckBox();
			this.txtBATCHFormatEXT = new System.Windows.Forms.TextBox();
			this.chkBatchOutput = new System.Windows.Forms.CheckBox();
			this.txtBatchOutputEXT = new System.Windows.Forms.TextBox();
			this.chkBatchError = new System.Windows.Forms.CheckBox();
			this.txtBatchErrorEXT = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtBatchBCP = new System.Windows.Forms.TextBox();
			this.btnBatchBuild = new System.Windows.Forms.Button();
			this.btnBatchClear = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.txtBCP = new System.Windows.Forms.TextBox();
			this.btnSHOW = new System.Windows.Forms.Button();
			this.btnExecute = new System.Windows.Forms.Button();
			this.tbConnection.SuspendLayout();
			this.SuspendLayout();
			// 
			// FileDialog
			// 
			this.FileDialog.CheckFileExists = false;
			// 
			// _SaveFileDialog
			// 
			this._SaveFileDialog.DefaultExt = "bat";
			this._SaveFileDialog.Filter = "Batch files (*.bat)|*.bat|All files (*.*)|*.*";
			// 
			// tbConnection
			// 
			this.tbConnection.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tbMinimumSet,
				this.tbOptions,
				this.tbHints,
				this.tbBatch});
			this.tbConnection.Location = new System.Drawing.Point(8, 8);
			this.tbConnection.SelectedIndex = 0;
			this.tbConnection.Size = new System.Drawing.Size(544, 368);
			this.tbConnection.SelectedIndexChanged += new System.EventHandler(this.tbConnection_SelectedIndexChanged);
			// 
			// tbMinimumSet
			// 
			this.tbMinimumSet.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBox1,
				this.lblDatabase,
				this.cmbDatabases,
				this.gbDirection,
				this.lblSQL,
				this.cmbTables,
				this.txtQuery,
				this.lblData,
				this.txtDataFile,
				this.btnOpenDataFile,
				this.btnGetFile,
				this.lblDataSize,
				this.lblFormat,
				this.txtFormatFile,
				this.btnOpenFormat,
				this.btnGetFormat,
				this.lblFormatSize,
				this.lblOutPut,
				this.txtOutputFile,
				this.btnOpenOutPutFile,
				this.btnGetOutPut,
				this.lblOutPutSize,
				this.lblError,
				this.txtErrorFile,
				this.btnOpenErrorFile,
				this.btnGetError,
				this.lblErrorSize});
			this.tbMinimumSet.Text = "Minimum Set";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblServer,
				this.txtServer,
				this.grbSecurity,
				this.btnConnect});
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Size = new System.Drawing.Size(256, 184);
			this.groupBox1.Text = "Server";
			// 
			// lblServer
			// 
			this.lblServer.Location = new System.Drawing.Point(8, 20);
			this.lblServer.Size = new System.Drawing.Size(56, 16);
			this.lblServer.Text = "Server";
			// 
			// txtServer
			// 
			this.txtServer.Location = new System.Drawing.Point(72, 16);
			this.txtServer.Size = new System.Drawing.Size(176, 20);
			this.toolTip.SetToolTip(this.txtServer, "-S: the SQL Server instance to connect to.");
			// 
			// grbSecurity
			// 
			this.grbSecurity.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rbWindows,
				this.rbSQLServer,
				this.lblLoginName,
				this.txtLoginName,
				this.lblPassword,
				this.txtPassword});
			this.grbSecurity.Location = new System.Drawing.Point(8, 44);
			this.grbSecurity.Size = new System.Drawing.Size(240, 100);
			this.grbSecurity.Text = "Security";
			// 
			// rbWindows
			// 
			this.rbWindows.Checked = true;
			this.rbWindows.Location = new System.Drawing.Point(8, 16);
			this.rbWindows.Size = new System.Drawing.Size(96, 20);
			this.rbWindows.Text = "Windows";
			this.toolTip.SetToolTip(this.rbWindows, "-T: trusted connection. The Windows login is used.");
			// 
			// rbSQLServer
			// 
			this.rbSQLServer.Location = new System.Drawing.Point(112, 16);
			this.rbSQLServer.Size = new System.Drawing.Size(96, 20);
			this.rbSQLServer.Text = "SQL Server";
			this.rbSQLServer.CheckedChanged += new System.EventHandler(this.rbSQLServer_CheckedChanged);
			// 
			// lblLoginName
			// 
			this.lblLoginName.Enabled = false;
			this.lblLoginName.Location = new System.Drawing.Point(8, 44);
			this.lblLoginName.Size = new System.Drawing.Size(64, 16);
			this.lblLoginName.Text = "Login";
			// 
			// txtLoginName
			// 
			this.txtLoginName.Enabled = false;
			this.txtLoginName.Location = new System.Drawing.Point(72, 40);
			this.txtLoginName.Size = new System.Drawing.Size(160, 20);
			this.toolTip.SetToolTip(this.txtLoginName, "-U: the SQL Server login.");
			// 
			// lblPassword
			// 
			this.lblPassword.Enabled = false;
			this.lblPassword.Location = new System.Drawing.Point(8, 72);
			this.lblPassword.Size = new System.Drawing.Size(64, 16);
			this.lblPassword.Text = "Password";
			// 
			// txtPassword
			// 
			this.txtPassword.Enabled = false;
			this.txtPassword.Location = new System.Drawing.Point(72, 68);
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(160, 20);
			this.toolTip.SetToolTip(this.txtPassword, "-P: the password of the login.");
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(168, 152);
			this.btnConnect.Size = new System.Drawing.Size(80, 24);
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// lblDatabase
			// 
			this.lblDatabase.Location = new System.Drawing.Point(272, 64);
			this.lblDatabase.Size = new System.Drawing.Size(96, 16);
			this.lblDatabase.Text = "Database";
			// 
			// cmbDatabases
			// 
			this.cmbDatabases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDatabases.Enabled = false;
			this.cmbDatabases.Location = new System.Drawing.Point(272, 80);
			this.cmbDatabases.Size = new System.Drawing.Size(256, 21);
			this.cmbDatabases.SelectedIndexChanged += new System.EventHandler(this.cmbDatabases_SelectedIndexChanged);
			// 
			// gbDirection
			// 
			this.gbDirection.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rbIN,
				this.rbOUT,
				this.rbQUERYOUT,
				this.rbFORMAT});
			this.gbDirection.Location = new System.Drawing.Point(272, 8);
			this.gbDirection.Size = new System.Drawing.Size(256, 48);
			this.gbDirection.Text = "Direction";
			// 
			// rbIN
			// 
			this.rbIN.Location = new System.Drawing.Point(8, 18);
			this.rbIN.Size = new System.Drawing.Size(48, 20);
			this.rbIN.Text = "IN";
			this.rbIN.CheckedChanged += new System.EventHandler(this.rbIN_CheckedChanged);
			// 
			// rbOUT
			// 
			this.rbOUT.Checked = true;
			this.rbOUT.Location = new System.Drawing.Point(56, 18);
			this.rbOUT.Size = new System.Drawing.Size(56, 20);
			this.rbOUT.Text = "OUT";
			this.rbOUT.CheckedChanged += new System.EventHandler(this.rbOUT_CheckedChanged);
			// 
			// rbQUERYOUT
			// 
			this.rbQUERYOUT.Location = new System.Drawing.Point(112, 18);
			this.rbQUERYOUT.Size = new System.Drawing.Size(80, 20);
			this.rbQUERYOUT.Text = "QUERYOUT";
			this.rbQUERYOUT.CheckedChanged += new System.EventHandler(this.rbQUERYOUT_CheckedChanged);
			// 
			// rbFORMAT
			// 
			this.rbFORMAT.Location = new System.Drawing.Point(192, 18);
			this.rbFORMAT.Size = new System.Drawing.Size(60, 20);
			this.rbFORMAT.Text = "FORMAT";
			this.rbFORMAT.CheckedChanged += new System.EventHandler(this.rbFORMAT_CheckedChanged);
			// 
			// lblSQL
			// 
			this.lblSQL.Location = new System.Drawing.Point(272, 108);
			this.lblSQL.Size = new System.Drawing.Size(256, 16);
			this.lblSQL.Text = "Tables and Views";
			// 
			// cmbTables
			// 
			this.cmbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTables.Enabled = false;
			this.cmbTables.Location = new System.Drawing.Point(272, 124);
			this.cmbTables.Size = new System.Drawing.Size(256, 21);
			// 
			// txtQuery
			// 
			this.txtQuery.Location = new System.Drawing.Point(272, 124);
			this.txtQuery.Multiline = true;
			this.txtQuery.Size = new System.Drawing.Size(256, 68);
			this.txtQuery.Visible = false;
			// 
			// lblData
			// 
			this.lblData.Location = new System.Drawing.Point(8, 208);
			this.lblData.Size = new System.Drawing.Size(64, 16);
			this.lblData.Text = "Data file";
			// 
			// txtDataFile
			// 
			this.txtDataFile.Location = new System.Drawing.Point(72, 204);
			this.txtDataFile.Size = new System.Drawing.Size(320, 20);
			this.txtDataFile.TextChanged += new System.EventHandler(this.txtDataFile_TextChanged);
			this.toolTip.SetToolTip(this.txtDataFile, "The data file to copy into or out of the table.");
			// 
			// btnOpenDataFile
			// 
			this.btnOpenDataFile.Location = new System.Drawing.Point(400, 202);
			this.btnOpenDataFile.Size = new System.Drawing.Size(24, 24);
			this.btnOpenDataFile.Text = "...";
			this.btnOpenDataFile.Click += new System.EventHandler(this.btnOpenDataFile_Click);
			// 
			// btnGetFile
			// 
			this.btnGetFile.Location = new System.Drawing.Point(428, 202);
			this.btnGetFile.Size = new System.Drawing.Size(40, 24);
			this.btnGetFile.Text = "View";
			this.btnGetFile.Click += new System.EventHandler(this.btnGetFile_Click);
			// 
			// lblDataSize
			// 
			this.lblDataSize.Location = new System.Drawing.Point(472, 208);
			this.lblDataSize.Size = new System.Drawing.Size(64, 16);
			// 
			// lblFormat
			// 
			this.lblFormat.Location = new System.Drawing.Point(8, 240);
			this.lblFormat.Size = new System.Drawing.Size(64, 16);
			this.lblFormat.Text = "Format file";
			// 
			// txtFormatFile
			// 
			this.txtFormatFile.Location = new System.Drawing.Point(72, 236);
			this.txtFormatFile.Size = new System.Drawing.Size(320, 20);
			this.txtFormatFile.TextChanged += new System.EventHandler(this.txtFormatFile_TextChanged);
			this.toolTip.SetToolTip(this.txtFormatFile, "-f: the format file. FORMAT writes it, IN and OUT read it.");
			// 
			// btnOpenFormat
			// 
			this.btnOpenFormat.Location = new System.Drawing.Point(400, 234);
			this.btnOpenFormat.Size = new System.Drawing.Size(24, 24);
			this.btnOpenFormat.Text = "...";
			this.btnOpenFormat.Click += new System.EventHandler(this.btnOpenFormat_Click);
			// 
			// btnGetFormat
			// 
			this.btnGetFormat.Location = new System.Drawing.Point(428, 234);
			this.btnGetFormat.Size = new System.Drawing.Size(40, 24);
			this.btnGetFormat.Text = "View";
			this.btnGetFormat.Click += new System.EventHandler(this.btnGetFormat_Click);
			// 
			// lblFormatSize
			// 
			this.lblFormatSize.Location = new System.Drawing.Point(472, 240);
			this.lblFormatSize.Size = new System.Drawing.Size(64, 16);
			// 
			// lblOutPut
			// 
			this.lblOutPut.Location = new System.Drawing.Point(8, 272);
			this.lblOutPut.Size = new System.Drawing.Size(64, 16);
			this.lblOutPut.Text = "Output file";
			// 
			// txtOutputFile
			// 
			this.txtOutputFile.Location = new System.Drawing.Point(72, 268);
			this.txtOutputFile.Size = new System.Drawing.Size(320, 20);
			this.txtOutputFile.TextChanged += new System.EventHandler(this.txtOutputFile_TextChanged);
			this.toolTip.SetToolTip(this.txtOutputFile, "-o: the file that receives the messages of bcp.");
			// 
			// btnOpenOutPutFile
			// 
			this.btnOpenOutPutFile.Location = new System.Drawing.Point(400, 266);
			this.btnOpenOutPutFile.Size = new System.Drawing.Size(24, 24);
			this.btnOpenOutPutFile.Text = "...";
			this.btnOpenOutPutFile.Click += new System.EventHandler(this.btnOpenOutPutFile_Click);
			// 
			// btnGetOutPut
			// 
			this.btnGetOutPut.Location = new System.Drawing.Point(428, 266);
			this.btnGetOutPut.Size = new System.Drawing.Size(40, 24);
			this.btnGetOutPut.Text = "View";
			this.btnGetOutPut.Click += new System.EventHandler(this.btnGetOutPut_Click);
			// 
			// lblOutPutSize
			// 
			this.lblOutPutSize.Location = new System.Drawing.Point(472, 272);
			this.lblOutPutSize.Size = new System.Drawing.Size(64, 16);
			// 
			// lblError
			// 
			this.lblError.Location = new System.Drawing.Point(8, 304);
			this.lblError.Size = new System.Drawing.Size(64, 16);
			this.lblError.Text = "Error file";
			// 
			// txtErrorFile
			// 
			this.txtErrorFile.Location = new System.Drawing.Point(72, 300);
			this.txtErrorFile.Size = new System.Drawing.Size(320, 20);
			this.txtErrorFile.TextChanged += new System.EventHandler(this.txtErrorFile_TextChanged);
			this.toolTip.SetToolTip(this.txtErrorFile, "-e: the file that receives the rows that could not be copied.");
			// 
			// btnOpenErrorFile
			// 
			this.btnOpenErrorFile.Location = new System.Drawing.Point(400, 298);
			this.btnOpenErrorFile.Size = new System.Drawing.Size(24, 24);
			this.btnOpenErrorFile.Text = "...";
			this.btnOpenErrorFile.Click += new System.EventHandler(this.btnOpenErrorFile_Click);
			// 
			// btnGetError
			// 
			this.btnGetError.Location = new System.Drawing.Point(428, 298);
			this.btnGetError.Size = new System.Drawing.Size(40, 24);
			this.btnGetError.Text = "View";
			this.btnGetError.Click += new System.EventHandler(this.btnGetError_Click);
			// 
			// lblErrorSize
			// 
			this.lblErrorSize.Location = new System.Drawing.Point(472, 304);
			this.lblErrorSize.Size = new System.Drawing.Size(64, 16);
			// 
			// tbOptions
			// 
			this.tbOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbDataType,
				this.gbOptions});
			this.tbOptions.Text = "Options";
			// 
			// gbDataType
			// 
			this.gbDataType.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.chkUseInbuiltFormats,
				this.gbFormatTypes,
				this.lblColumnTerm,
				this.txtColumnTerm,
				this.lblRowTerm,
				this.txtRowTerm});
			this.gbDataType.Location = new System.Drawing.Point(8, 8);
			this.gbDataType.Size = new System.Drawing.Size(256, 208);
			this.gbDataType.Text = "Data Type";
			// 
			// chkUseInbuiltFormats
			// 
			this.chkUseInbuiltFormats.Checked = true;
			this.chkUseInbuiltFormats.Location = new System.Drawing.Point(8, 16);
			this.chkUseInbuiltFormats.Size = new System.Drawing.Size(232, 20);
			this.chkUseInbuiltFormats.Text = "Use inbuilt formats";
			this.chkUseInbuiltFormats.CheckedChanged += new System.EventHandler(this.chkUseInbuiltFormats_CheckedChanged);
			// 
			// gbFormatTypes
			// 
			this.gbFormatTypes.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rbNative,
				this.rbChar,
				this.rbUniNative,
				this.rbUniChar,
				this.lblVersion,
				this.cbVersion});
			this.gbFormatTypes.Location = new System.Drawing.Point(8, 40);
			this.gbFormatTypes.Size = new System.Drawing.Size(240, 100);
			this.gbFormatTypes.Text = "Format Types";
			// 
			// rbNative
			// 
			this.rbNative.Location = new System.Drawing.Point(8, 16);
			this.rbNative.Size = new System.Drawing.Size(104, 20);
			this.rbNative.Text = "-n Native";
			this.rbNative.CheckedChanged += new System.EventHandler(this.VersionChanged);
			this.toolTip.SetToolTip(this.rbNative, "-n: native database types. Fastest between SQL Servers.");
			// 
			// rbChar
			// 
			this.rbChar.Checked = true;
			this.rbChar.Location = new System.Drawing.Point(120, 16);
			this.rbChar.Size = new System.Drawing.Size(112, 20);
			this.rbChar.Text = "-c Character";
			this.rbChar.CheckedChanged += new System.EventHandler(this.VersionChanged);
			this.toolTip.SetToolTip(this.rbChar, "-c: character data. Tab between fields, newline between rows.");
			// 
			// rbUniNative
			// 
			this.rbUniNative.Location = new System.Drawing.Point(8, 40);
			this.rbUniNative.Size = new System.Drawing.Size(104, 20);
			this.rbUniNative.Text = "-N Unicode native";
			this.rbUniNative.CheckedChanged += new System.EventHandler(this.VersionChanged);
			this.toolTip.SetToolTip(this.rbUniNative, "-N: native types for non-character data, Unicode for character data.");
			// 
			// rbUniChar
			// 
			this.rbUniChar.Location = new System.Drawing.Point(120, 40);
			this.rbUniChar.Size = new System.Drawing.Size(112, 20);
			this.rbUniChar.Text = "-w Unicode";
			this.rbUniChar.CheckedChanged += new System.EventHandler(this.VersionChanged);
			this.toolTip.SetToolTip(this.rbUniChar, "-w: Unicode character data.");
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(8, 72);
			this.lblVersion.Size = new System.Drawing.Size(56, 16);
			this.lblVersion.Text = "Version";
			// 
			// cbVersion
			// 
			this.cbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVersion.Items.AddRange(new object[] {
				"2000",
				"70",
				"65",
				"60"});
			this.cbVersion.SelectedIndex = 0;
			this.cbVersion.Location = new System.Drawing.Point(72, 68);
			this.cbVersion.Size = new System.Drawing.Size(80, 21);
			this.toolTip.SetToolTip(this.cbVersion, "-V: data types of an earlier SQL Server version. 2000 adds no switch.");
			// 
			// lblColumnTerm
			// 
			this.lblColumnTerm.Location = new System.Drawing.Point(8, 152);
			this.lblColumnTerm.Size = new System.Drawing.Size(120, 16);
			this.lblColumnTerm.Text = "Field terminator";
			// 
			// txtColumnTerm
			// 
			this.txtColumnTerm.Location = new System.Drawing.Point(136, 148);
			this.txtColumnTerm.Size = new System.Drawing.Size(112, 20);
			this.toolTip.SetToolTip(this.txtColumnTerm, "-t: the field terminator. Empty keeps the default.");
			// 
			// lblRowTerm
			// 
			this.lblRowTerm.Location = new System.Drawing.Point(8, 180);
			this.lblRowTerm.Size = new System.Drawing.Size(120, 16);
			this.lblRowTerm.Text = "Row terminator";
			// 
			// txtRowTerm
			// 
			this.txtRowTerm.Location = new System.Drawing.Point(136, 176);
			this.txtRowTerm.Size = new System.Drawing.Size(112, 20);
			this.toolTip.SetToolTip(this.txtRowTerm, "-r: the row terminator. Empty keeps the default.");
			// 
			// gbOptions
			// 
			this.gbOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1,
				this.txtMaxErrors,
				this.label3,
				this.txtFirstRow,
				this.label4,
				this.txtLastRow,
				this.lblPacket,
				this.txtPacketSize,
				this.chkboxRegionalFormat,
				this.chkboxNULL,
				this.chkboxIDENTITY,
				this.chkboxQuoted});
			this.gbOptions.Location = new System.Drawing.Point(272, 8);
			this.gbOptions.Size = new System.Drawing.Size(256, 232);
			this.gbOptions.Text = "Options";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.Text = "Max errors";
			// 
			// txtMaxErrors
			// 
			this.txtMaxErrors.Location = new System.Drawing.Point(136, 16);
			this.txtMaxErrors.Size = new System.Drawing.Size(112, 20);
			this.txtMaxErrors.Text = "10";
			this.toolTip.SetToolTip(this.txtMaxErrors, "-m: the errors allowed before the copy stops.");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 44);
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.Text = "First row";
			// 
			// txtFirstRow
			// 
			this.txtFirstRow.Location = new System.Drawing.Point(136, 40);
			this.txtFirstRow.Size = new System.Drawing.Size(112, 20);
			this.txtFirstRow.Text = "1";
			this.toolTip.SetToolTip(this.txtFirstRow, "-F: the first row to copy.");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 68);
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.Text = "Last row";
			// 
			// txtLastRow
			// 
			this.txtLastRow.Location = new System.Drawing.Point(136, 64);
			this.txtLastRow.Size = new System.Drawing.Size(112, 20);
			this.txtLastRow.Text = "0";
			this.toolTip.SetToolTip(this.txtLastRow, "-L: the last row to copy. 0 copies to the end.");
			// 
			// lblPacket
			// 
			this.lblPacket.Location = new System.Drawing.Point(8, 92);
			this.lblPacket.Size = new System.Drawing.Size(120, 16);
			this.lblPacket.Text = "Packet size";
			// 
			// txtPacketSize
			// 
			this.txtPacketSize.Location = new System.Drawing.Point(136, 88);
			this.txtPacketSize.Size = new System.Drawing.Size(112, 20);
			this.txtPacketSize.Text = "4096";
			this.toolTip.SetToolTip(this.txtPacketSize, "-a: the network packet size in bytes.");
			// 
			// chkboxRegionalFormat
			// 
			this.chkboxRegionalFormat.Location = new System.Drawing.Point(8, 120);
			this.chkboxRegionalFormat.Size = new System.Drawing.Size(240, 20);
			this.chkboxRegionalFormat.Text = "Regional format";
			this.toolTip.SetToolTip(this.chkboxRegionalFormat, "-R: currency, dates and times in the regional format of the client.");
			// 
			// chkboxNULL
			// 
			this.chkboxNULL.Location = new System.Drawing.Point(8, 144);
			this.chkboxNULL.Size = new System.Drawing.Size(240, 20);
			this.chkboxNULL.Text = "Keep NULL values";
			this.toolTip.SetToolTip(this.chkboxNULL, "-k: empty columns stay NULL. Column defaults are not used.");
			// 
			// chkboxIDENTITY
			// 
			this.chkboxIDENTITY.Location = new System.Drawing.Point(8, 168);
			this.chkboxIDENTITY.Size = new System.Drawing.Size(240, 20);
			this.chkboxIDENTITY.Text = "SET IDENTITY INSERT OFF";
			this.chkboxIDENTITY.CheckedChanged += new System.EventHandler(this.chkboxIDENTITY_CheckedChanged);
			this.toolTip.SetToolTip(this.chkboxIDENTITY, "-E: identity values come from the data file.");
			// 
			// chkboxQuoted
			// 
			this.chkboxQuoted.Location = new System.Drawing.Point(8, 192);
			this.chkboxQuoted.Size = new System.Drawing.Size(240, 20);
			this.chkboxQuoted.Text = "SET QUOTED_IDENTIFIERS OFF";
			this.chkboxQuoted.CheckedChanged += new System.EventHandler(this.chkboxQuoted_CheckedChanged);
			this.toolTip.SetToolTip(this.chkboxQuoted, "-q: QUOTED_IDENTIFIERS is set ON for the connection.");
			// 
			// tbHints
			// 
			this.tbHints.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbHint});
			this.tbHints.Text = "Hints";
			// 
			// gbHint
			// 
			this.gbHint.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblOrder,
				this.txtOrder,
				this.lblKB,
				this.txtKB,
				this.label2,
				this.txtRowsBatch,
				this.chkboxTABLOCK,
				this.chkboxCC,
				this.chkboxTriggers});
			this.gbHint.Enabled = false;
			this.gbHint.Location = new System.Drawing.Point(8, 8);
			this.gbHint.Size = new System.Drawing.Size(256, 176);
			this.gbHint.Text = "Hints (IN only)";
			// 
			// lblOrder
			// 
			this.lblOrder.Location = new System.Drawing.Point(8, 20);
			this.lblOrder.Size = new System.Drawing.Size(104, 16);
			this.lblOrder.Text = "Order";
			// 
			// txtOrder
			// 
			this.txtOrder.Location = new System.Drawing.Point(120, 16);
			this.txtOrder.Size = new System.Drawing.Size(128, 20);
			this.toolTip.SetToolTip(this.txtOrder, "-h ORDER: the sort order of the data file.");
			// 
			// lblKB
			// 
			this.lblKB.Location = new System.Drawing.Point(8, 44);
			this.lblKB.Size = new System.Drawing.Size(104, 16);
			this.lblKB.Text = "KB per batch";
			// 
			// txtKB
			// 
			this.txtKB.Location = new System.Drawing.Point(120, 40);
			this.txtKB.Size = new System.Drawing.Size(128, 20);
			this.toolTip.SetToolTip(this.txtKB, "-h KILOBYTES_PER_BATCH: the kilobytes of data in a batch.");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 68);
			this.label2.Size = new System.Drawing.Size(104, 16);
			this.label2.Text = "Rows per batch";
			// 
			// txtRowsBatch
			// 
			this.txtRowsBatch.Location = new System.Drawing.Point(120, 64);
			this.txtRowsBatch.Size = new System.Drawing.Size(128, 20);
			this.toolTip.SetToolTip(this.txtRowsBatch, "-b: the rows in a batch. Each batch is one transaction.");
			// 
			// chkboxTABLOCK
			// 
			this.chkboxTABLOCK.Location = new System.Drawing.Point(8, 96);
			this.chkboxTABLOCK.Size = new System.Drawing.Size(240, 20);
			this.chkboxTABLOCK.Text = "TABLOCK";
			this.toolTip.SetToolTip(this.chkboxTABLOCK, "-h TABLOCK: a table lock for the whole copy.");
			// 
			// chkboxCC
			// 
			this.chkboxCC.Location = new System.Drawing.Point(8, 120);
			this.chkboxCC.Size = new System.Drawing.Size(240, 20);
			this.chkboxCC.Text = "CHECK_CONSTRAINTS";
			this.toolTip.SetToolTip(this.chkboxCC, "-h CHECK_CONSTRAINTS: the constraints are checked.");
			// 
			// chkboxTriggers
			// 
			this.chkboxTriggers.Location = new System.Drawing.Point(8, 144);
			this.chkboxTriggers.Size = new System.Drawing.Size(240, 20);
			this.chkboxTriggers.Text = "FIRE_TRIGGERS";
			this.toolTip.SetToolTip(this.chkboxTriggers, "-h FIRE_TRIGGERS: the insert triggers run.");
			// 
			// tbBatch
			// 
			this.tbBatch.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbBatch});
			this.tbBatch.Text = "Batch";
			// 
			// gbBatch
			// 
			this.gbBatch.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label5,
				this.cmbBatchDB,
				this.lstBatchTables,
				this.chkSelectAll,
				this.chkSelectTables,
				this.gbBatchAction,
				this.label7,
				this.txtBatchPath,
				this.label8,
				this.txtBatchDataEXT,
				this.chkBatchFormat,
				this.txtBATCHFormatEXT,
				this.chkBatchOutput,
				this.txtBatchOutputEXT,
				this.chkBatchError,
				this.txtBatchErrorEXT,
				this.label6,
				this.txtBatchBCP,
				this.btnBatchBuild,
				this.btnBatchClear,
				this.btnSave});
			this.gbBatch.Location = new System.Drawing.Point(8, 8);
			this.gbBatch.Size = new System.Drawing.Size(520, 328);
			this.gbBatch.Text = "Batch";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 20);
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.Text = "Database";
			// 
			// cmbBatchDB
			// 
			this.cmbBatchDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBatchDB.Enabled = false;
			this.cmbBatchDB.Location = new System.Drawing.Point(72, 16);
			this.cmbBatchDB.Size = new System.Drawing.Size(168, 21);
			this.cmbBatchDB.SelectedIndexChanged += new System.EventHandler(this.cmbDatabases_SelectedIndexChanged);
			// 
			// lstBatchTables
			// 
			this.lstBatchTables.CheckOnClick = true;
			this.lstBatchTables.Enabled = false;
			this.lstBatchTables.Location = new System.Drawing.Point(8, 44);
			this.lstBatchTables.Size = new System.Drawing.Size(232, 244);
			// 
			// chkSelectAll
			// 
			this.chkSelectAll.Location = new System.Drawing.Point(8, 296);
			this.chkSelectAll.Size = new System.Drawing.Size(96, 20);
			this.chkSelectAll.Text = "Select all";
			this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
			// 
			// chkSelectTables
			// 
			this.chkSelectTables.Location = new System.Drawing.Point(112, 296);
			this.chkSelectTables.Size = new System.Drawing.Size(128, 20);
			this.chkSelectTables.Text = "Tables only";
			this.chkSelectTables.CheckedChanged += new System.EventHandler(this.chkSelectTables_CheckedChanged);
			// 
			// gbBatchAction
			// 
			this.gbBatchAction.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rbBatchIN,
				this.rbBatchOUT,
				this.rbBatchFORMAT});
			this.gbBatchAction.Location = new System.Drawing.Point(248, 8);
			this.gbBatchAction.Size = new System.Drawing.Size(264, 44);
			this.gbBatchAction.Text = "Action";
			// 
			// rbBatchIN
			// 
			this.rbBatchIN.Location = new System.Drawing.Point(8, 16);
			this.rbBatchIN.Size = new System.Drawing.Size(56, 20);
			this.rbBatchIN.Text = "IN";
			// 
			// rbBatchOUT
			// 
			this.rbBatchOUT.Checked = true;
			this.rbBatchOUT.Location = new System.Drawing.Point(72, 16);
			this.rbBatchOUT.Size = new System.Drawing.Size(56, 20);
			this.rbBatchOUT.Text = "OUT";
			// 
			// rbBatchFORMAT
			// 
			this.rbBatchFORMAT.Location = new System.Drawing.Point(136, 16);
			this.rbBatchFORMAT.Size = new System.Drawing.Size(80, 20);
			this.rbBatchFORMAT.Text = "FORMAT";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(248, 64);
			this.label7.Size = new System.Drawing.Size(88, 16);
			this.label7.Text = "Path prefix";
			// 
			// txtBatchPath
			// 
			this.txtBatchPath.Location = new System.Drawing.Point(336, 60);
			this.txtBatchPath.Size = new System.Drawing.Size(176, 20);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(248, 88);
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.Text = "Data ext.";
			// 
			// txtBatchDataEXT
			// 
			this.txtBatchDataEXT.Location = new System.Drawing.Point(336, 84);
			this.txtBatchDataEXT.Size = new System.Drawing.Size(48, 20);
			this.txtBatchDataEXT.Text = "dat";
			// 
			// chkBatchFormat
			// 
			this.chkBatchFormat.Location = new System.Drawing.Point(248, 108);
			this.chkBatchFormat.Size = new System.Drawing.Size(88, 20);
			this.chkBatchFormat.Text = "Format ext.";
			// 
			// txtBATCHFormatEXT
			// 
			this.txtBATCHFormatEXT.Location = new System.Drawing.Point(336, 108);
			this.txtBATCHFormatEXT.Size = new System.Drawing.Size(48, 20);
			this.txtBATCHFormatEXT.Text = "fmt";
			// 
			// chkBatchOutput
			// 
			this.chkBatchOutput.Location = new System.Drawing.Point(248, 132);
			this.chkBatchOutput.Size = new System.Drawing.Size(88, 20);
			this.chkBatchOutput.Text = "Output ext.";
			// 
			// txtBatchOutputEXT
			// 
			this.txtBatchOutputEXT.Location = new System.Drawing.Point(336, 132);
			this.txtBatchOutputEXT.Size = new System.Drawing.Size(48, 20);
			this.txtBatchOutputEXT.Text = "out";
			// 
			// chkBatchError
			// 
			this.chkBatchError.Location = new System.Drawing.Point(248, 156);
			this.chkBatchError.Size = new System.Drawing.Size(88, 20);
			this.chkBatchError.Text = "Error ext.";
			// 
			// txtBatchErrorEXT
			// 
			this.txtBatchErrorEXT.Location = new System.Drawing.Point(336, 156);
			this.txtBatchErrorEXT.Size = new System.Drawing.Size(48, 20);
			this.txtBatchErrorEXT.Text = "err";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(248, 184);
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.Text = "Script";
			// 
			// txtBatchBCP
			// 
			this.txtBatchBCP.Location = new System.Drawing.Point(248, 200);
			this.txtBatchBCP.Multiline = true;
			this.txtBatchBCP.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtBatchBCP.Size = new System.Drawing.Size(264, 88);
			this.txtBatchBCP.WordWrap = false;
			// 
			// btnBatchBuild
			// 
			this.btnBatchBuild.Location = new System.Drawing.Point(248, 296);
			this.btnBatchBuild.Size = new System.Drawing.Size(80, 24);
			this.btnBatchBuild.Text = "Build";
			this.btnBatchBuild.Click += new System.EventHandler(this.btnBatchBuild_Click);
			// 
			// btnBatchClear
			// 
			this.btnBatchClear.Location = new System.Drawing.Point(340, 296);
			this.btnBatchClear.Size = new System.Drawing.Size(80, 24);
			this.btnBatchClear.Text = "Clear";
			this.btnBatchClear.Click += new System.EventHandler(this.btnBatchClear_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(432, 296);
			this.btnSave.Size = new System.Drawing.Size(80, 24);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtBCP
			// 
			this.txtBCP.Location = new System.Drawing.Point(8, 384);
			this.txtBCP.Multiline = true;
			this.txtBCP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBCP.Size = new System.Drawing.Size(448, 72);
			// 
			// btnSHOW
			// 
			this.btnSHOW.Location = new System.Drawing.Point(464, 384);
			this.btnSHOW.Size = new System.Drawing.Size(88, 24);
			this.btnSHOW.Text = "Show";
			this.btnSHOW.Click += new System.EventHandler(this.btnSHOW_Click);
			// 
			// btnExecute
			// 
			this.btnExecute.Location = new System.Drawing.Point(464, 416);
			this.btnExecute.Size = new System.Drawing.Size(88, 24);
			this.btnExecute.Text = "Execute";
			this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 464);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tbConnection,
				this.txtBCP,
				this.btnSHOW,
				this.btnExecute});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.Text = "BCP Helper";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.tbConnection.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
