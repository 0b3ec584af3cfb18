/*
 * Builds command lines for the SQL Server bcp utility from a WinForms screen, and can run them or
 * save them as a batch. Connecting runs sp_databases and binds the result to both database combos.
 * Choosing a database loads INFORMATION_SCHEMA.TABLES into the single-table combo and the batch
 * checklist. The main tab and the batch tab both pass their own object, action and file paths to
 * BuildBCP, which reads every other option straight from the shared option controls.
 * _IsBatchScreen decides which database combo SqlWork connects to, and _TempFile supplies the
 * default -o output file.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.IO;
using System.Data;
using System.ComponentModel;

namespace BCPHelper
{
	public partial class frmMain : System.Windows.Forms.Form 
	{
		/// <summary>
		/// Returns one row per database; the DATABASE_NAME column is what btnConnect_Click binds as
		/// display and value member.
		/// </summary>
		const string DATABASE_SQL = "EXEC sp_databases";
		
		/// <summary>
		/// Each name comes back as schema.table, so callers only prefix the database to get
		/// database.schema.table; column 1 (TABLE_TYPE) is what chkSelectTables_CheckedChanged
		/// compares with "BASE TABLE".
		/// </summary>
		const string SCHEMA_SQL = "SELECT TABLE_SCHEMA +'.' + TABLE_NAME AS TABLE_NAME, TABLE_TYPE FROM INFORMATION_SCHEMA.TABLES";
		
		/// <summary>
		/// Wraps object names, queries, paths, login and hints so values containing spaces stay one
		/// argument on the command line.
		/// </summary>
		const string QUOTE = "\"";
		private System.Windows.Forms.GroupBox gbFormatTypes;
		private System.Windows.Forms.Button btnOpenFormat;
		private System.Windows.Forms.Label lblFormat;
		private System.Windows.Forms.Label lblFormatSize;
		private System.Windows.Forms.TextBox txtFormatFile;
		private System.Windows.Forms.Button btnGetFormat;
		private System.Windows.Forms.CheckBox chkUseInbuiltFormats;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtBatchPath;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtBATCHFormatEXT;
		private System.Windows.Forms.TextBox txtBatchOutputEXT;
		private System.Windows.Forms.TextBox txtBatchErrorEXT;
		private System.Windows.Forms.TextBox txtBatchDataEXT;
		private System.Windows.Forms.SaveFileDialog _SaveFileDialog;
		private System.Windows.Forms.TabPage tbOptions;
		private System.Windows.Forms.GroupBox gbDataType;
		private System.Windows.Forms.TextBox txtRowTerm;
		private System.Windows.Forms.TextBox txtColumnTerm;
		private System.Windows.Forms.Label lblRowTerm;
		private System.Windows.Forms.Label lblColumnTerm;
		private System.Windows.Forms.ComboBox cbVersion;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.RadioButton rbUniNative;
		private System.Windows.Forms.RadioButton rbUniChar;
		private System.Windows.Forms.RadioButton rbChar;
		private System.Windows.Forms.RadioButton rbNative;
		private System.Windows.Forms.TabPage tbBatch;
		private System.Windows.Forms.GroupBox gbBatch;
		private System.Windows.Forms.ComboBox cmbBatchDB;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkBatchFormat;
		private System.Windows.Forms.CheckBox chkBatchOutput;
		private System.Windows.Forms.CheckBox chkBatchError;
		private System.Windows.Forms.GroupBox gbBatchAction;
		private System.Windows.Forms.RadioButton rbBatchFORMAT;
		private System.Windows.Forms.RadioButton rbBatchOUT;
		private System.Windows.Forms.RadioButton rbBatchIN;
		private System.Windows.Forms.CheckedListBox lstBatchTables;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtBatchBCP;
		private System.Windows.Forms.Button btnBatchClear;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnBatchBuild;
		private System.Windows.Forms.GroupBox gbDirection;
		private System.Windows.Forms.RadioButton rbIN;
		private System.Windows.Forms.RadioButton rbOUT;
		private System.Windows.Forms.RadioButton rbQUERYOUT;
		private System.Windows.Forms.OpenFileDialog FileDialog;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox gbHint;
		private System.Windows.Forms.TextBox txtKB;
		private System.Windows.Forms.Label lblKB;
		private System.Windows.Forms.TextBox txtRowsBatch;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtOrder;
		private System.Windows.Forms.Label lblOrder;
		private System.Windows.Forms.CheckBox chkboxTABLOCK;
		private System.Windows.Forms.CheckBox chkboxCC;
		private System.Windows.Forms.CheckBox chkboxTriggers;
		private System.Windows.Forms.GroupBox gbOptions;
		private System.Windows.Forms.TextBox txtMaxErrors;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkboxQuoted;
		private System.Windows.Forms.CheckBox chkboxIDENTITY;
		private System.Windows.Forms.CheckBox chkboxNULL;
		private System.Windows.Forms.CheckBox chkboxRegionalFormat;
		private System.Windows.Forms.TextBox txtPacketSize;
		private System.Windows.Forms.Label lblPacket;
		private System.Windows.Forms.TabPage tbHints;
		private System.Windows.Forms.Button btnSHOW;
		private System.Windows.Forms.TextBox txtBCP;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tbConnection;
		private System.Windows.Forms.TabPage tbMinimumSet;
		private System.Windows.Forms.GroupBox grbSecurity;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.TextBox txtQuery;
		private System.Windows.Forms.Button btnOpenDataFile;
		private System.Windows.Forms.TextBox txtDataFile;
		private System.Windows.Forms.Label lblData;
		private System.Windows.Forms.Label lblSQL;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtFirstRow;
		private System.Windows.Forms.TextBox txtLastRow;
		private System.Windows.Forms.Button btnExecute;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblLoginName;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtLoginName;
		private System.Windows.Forms.RadioButton rbSQLServer;
		private System.Windows.Forms.RadioButton rbWindows;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.ComboBox cmbTables;
		private System.Windows.Forms.ComboBox cmbDatabases;
		private System.Windows.Forms.RadioButton rbFORMAT;
		private System.Windows.Forms.Button btnOpenOutPutFile;
		private System.Windows.Forms.TextBox txtOutputFile;
		private System.Windows.Forms.Label lblOutPut;
		private System.Windows.Forms.LinkLabel lblDataFile;
		private System.Windows.Forms.Button btnGetFile;
		private System.Windows.Forms.Button btnGetOutPut;
		private System.Windows.Forms.Label lblDataSize;
		private System.Windows.Forms.Label lblOutPutSize;
		private System.Windows.Forms.Button btnGetError;
		private System.Windows.Forms.Button btnOpenErrorFile;
		private System.Windows.Forms.TextBox txtErrorFile;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.Label lblErrorSize;
		/// <summary>
		/// Path of a temporary file created in the constructor; it is the default -o target and
		/// btnSHOW_Click restores it whenever the output box is emptied.
		/// </summary>
		private string _TempFile = string.Empty;

		/// <summary>
		/// Shared by cmbDatabases and cmbBatchDB; replaced on every successful connect.
		/// </summary>
		DataTable _Databases;
		private System.Windows.Forms.CheckBox chkSelectTables;
		private System.Windows.Forms.CheckBox chkSelectAll;
		/// <summary>
		/// Shared by cmbTables and lstBatchTables; replaced each time the main database selection
		/// changes.
		/// </summary>
		DataTable _Tables;

		/// <summary>
		/// True on any tab other than the first; makes SqlWork take its catalog from cmbBatchDB
		/// instead of cmbDatabases.
		/// </summary>
		bool _IsBatchScreen = false;

		public frmMain()
		{
			
			InitializeComponent();
			// Path.GetTempFileName creates the file on disk, so the output box starts with a real
			// path and every built command gets an -o switch.
			_TempFile = Path.GetTempFileName();
			txtOutputFile.Text = _TempFile;

			// Until a connection succeeds, the batch combo shows the main combo's item collection;
			// btnConnect_Click replaces this binding with _Databases.
			cmbBatchDB.DataSource = cmbDatabases.Items;
			cmbBatchDB.DisplayMember = "Items";


		}
		/// <summary>
		/// Chains to the parameterless constructor so the controls exist before the server box is
		/// filled.
		/// </summary>
		public frmMain(string Server):this()
		{
			txtServer.Text = Server;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		[STAThread]
		static void Main(string [] args) 
		{
			// The first command-line argument, if present, is taken as the server name; any
			// further arguments are ignored.
			if (args.Length == 0)
			{
				Application.Run(new frmMain());
			}
			else
			{
				Application.Run(new frmMain(args[0]));
			}
			

		}

		private void rbSQLServer_CheckedChanged(object sender, System.EventArgs e)
		{
			// Login fields are usable only for SQL Server authentication; BuildBCP and SqlWork
			// switch between -T / integrated security and -U/-P based on rbWindows alone.
			txtPassword.Enabled =  lblPassword.Enabled = lblLoginName.Enabled = txtLoginName.Enabled = rbSQLServer.Checked;				
		}

		private void VersionChanged(object sender, System.EventArgs e)
		{
			// The version combo only matters for -n and -c, because BuildBCP emits -V only in that
			// branch.
			cbVersion.Enabled = lblVersion.Enabled = rbChar .Checked || rbNative.Checked;
		}

		private void chkboxIDENTITY_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkboxIDENTITY.Checked)
				chkboxIDENTITY.Text = "SET IDENTITY INSERT ON";
			else
				chkboxIDENTITY.Text = "SET IDENTITY INSERT OFF";
		}

		private void chkboxQuoted_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkboxQuoted.Checked)
				chkboxQuoted.Text = "SET QUOTED_IDENTIFIERS ON";
			else
				chkboxQuoted.Text = "SET QUOTED_IDENTIFIERS OFF";
		}

		/// <summary>
		/// Shared by all four direction buttons: IN, OUT and FORMAT act on a table or view, so the
		/// table combo is shown; QUERYOUT shows the free-text query box. Hints are enabled only for
		/// IN, which BuildBCP checks.
		/// </summary>
		private void rbIN_CheckedChanged(object sender, System.EventArgs e)
		{
			bool IsTable = rbIN.Checked ||rbOUT.Checked || rbFORMAT.Checked;

			txtQuery.Visible = !IsTable;
			cmbTables.Visible = IsTable;
			gbHint.Enabled = rbIN.Checked;

			if (IsTable)
			{
				lblSQL.Text = "Tables and Views";
			}
			else
			{
				lblSQL.Text = "Query";
			}
		}

		private void rbOUT_CheckedChanged(object sender, System.EventArgs e)
		{
			// Sender and arguments are unused by the shared handler, so null is passed.
			rbIN_CheckedChanged(null,null);
		}

		private void rbQUERYOUT_CheckedChanged(object sender, System.EventArgs e)
		{
			rbIN_CheckedChanged(null,null);
		}
		private void rbFORMAT_CheckedChanged(object sender, System.EventArgs e)
		{
			rbIN_CheckedChanged(null,null);

			// FORMAT writes no data file, so the data path is disabled and built-in formats are
			// forced on; otherwise BuildBCP would demand a format file.
			txtDataFile.Enabled= !rbFORMAT.Checked;
			chkUseInbuiltFormats.Enabled = !rbFORMAT.Checked;

			if(!chkUseInbuiltFormats.Enabled)
			{
				chkUseInbuiltFormats.Checked = true;
			}
			// Set directly because assigning Checked = true to an already checked box raises no
			// CheckedChanged, so the format-type group would otherwise keep its old state.
			gbFormatTypes.Enabled = true;
			
		}

		/// <summary>
		/// The four browse handlers share one FileDialog; cancelling leaves the text box unchanged.
		/// </summary>
		private void btnOpenDataFile_Click(object sender, System.EventArgs e)
		{
			if (FileDialog.ShowDialog() == DialogResult.OK)
			{
				txtDataFile.Text = FileDialog.FileName;
			}
		}

		private void btnOpenFormat_Click(object sender, System.EventArgs e)
		{
			if (FileDialog.ShowDialog() == DialogResult.OK)
			{
				txtFormatFile.Text = FileDialog.FileName;
			}
		}

		private void btnOpenErrorFile_Click(object sender, System.EventArgs e)
		{
			if (FileDialog.ShowDialog() == DialogResult.OK)
			{
				txtErrorFile.Text = FileDialog.FileName;
			}
		}

		private void btnOpenOutPutFile_Click(object sender, System.EventArgs e)
		{
			if (FileDialog.ShowDialog() == DialogResult.OK)
			{
				txtOutputFile.Text = FileDialog.FileName;
			}
		}

		private void btnGetFile_Click(object sender, System.EventArgs e)
		{
			ShowContents(txtDataFile);
		}

		private void btnGetFormat_Click(object sender, System.EventArgs e)
		{
			ShowContents(txtFormatFile);
		}


		/// <summary>
		/// Does nothing for an empty or nonexistent path. Files under 2097152 bytes are read whole.
		/// Larger ones are read in 1024-character blocks until the underlying stream position
		/// passes that limit, so only roughly the first 2 MB is shown. The position counts bytes
		/// the reader has buffered, not characters appended.
		/// </summary>
		private void ShowContents(TextBox box)
		{
			if (box.Text.Length > 0)
			{
				if (File.Exists(box.Text))
				{
					
					this.Cursor = Cursors.WaitCursor;

					FileInfo fi  = new FileInfo(box.Text);

					StreamReader sr = fi.OpenText();

					StringBuilder sb = new StringBuilder();

					// Rewinds the base stream so reading starts from the first byte.
					sr.BaseStream.Seek(0,System.IO.SeekOrigin.Begin);
					long StreamLen = fi.Length;
					if (StreamLen < 2097152)
					{
						sb.Append(sr.ReadToEnd());
					}
					else
					{
						int BufferSize = 1024;

						//to keep memory load small!
						while(((sr.BaseStream.Position < sr.BaseStream.Length) && (sr.BaseStream.Position < 2097152)))
						{
							char[] cb = new char[BufferSize];
							sb.Append(cb,0,sr.ReadBlock(cb,0,BufferSize));
						}
					}
					// The reader is closed before the viewer opens, so the file is not held open
					// while the dialog is shown.
					sr.DiscardBufferedData();
					sr.Close();
					// The viewer receives the text and the path; errors raised while it is shown
					// are reported in a message box, and the form is disposed either way.
					frmView frmView1 = new frmView(sb.ToString(),box.Text);
					this.Cursor = Cursors.Default;
					try
					{
						frmView1.ShowDialog(this);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message ,"Could not view file");
					}
					finally
					{
						frmView1.Dispose();
					}

				}
			}
		}

		private void btnGetError_Click(object sender, System.EventArgs e)
		{
			ShowContents(txtErrorFile);
		}

		private void btnGetOutPut_Click(object sender, System.EventArgs e)
		{
			ShowContents(txtOutputFile);
		}

		private void txtDataFile_TextChanged(object sender, System.EventArgs e)
		{
			lblDataSize.Text = FileSize(txtDataFile.Text);
		}
		/// <summary>
		/// Returns an empty string for a missing or empty path. Examples: 500 gives "500 Bytes",
		/// 1536 gives "1.5 KB", 3145728 gives "3 MB". Exactly 1048576 bytes is not greater than
		/// 1024*1024, so it shows "1024 KB".
		/// </summary>
		private string FileSize(string Path)
		{
			
			if (!File.Exists(Path)) return string.Empty;

			FileInfo fi  = new FileInfo(Path);

			double flen = fi.Length;
			if ( flen < 1024)
				return Convert.ToString(flen) + " Bytes";
			else if ( flen > 1024 *1024)
				return Convert.ToString(Math.Round(flen/(1024.0 * 1024.0),1)) + " MB"; 
			else
				return Convert.ToString(Math.Round(flen/1024.0,1)) + " KB"; 
		}

		private void txtFormatFile_TextChanged(object sender, System.EventArgs e)
		{
			lblFormatSize.Text = FileSize(txtFormatFile.Text);
		}

		private void txtOutputFile_TextChanged(object sender, System.EventArgs e)
		{
			lblOutPutSize.Text = FileSize(txtOutputFile.Text);
		}

		private void txtErrorFile_TextChanged(object sender, System.EventArgs e)
		{
			lblErrorSize.Text = FileSize(txtErrorFile.Text);
		}
		/// <summary>
		/// Returns the arguments that follow the bcp program name; batch lines add the "BCP "
		/// prefix themselves. Order: quoted object or query, action, quoted data file (skipped for
		/// FORMAT), -S, authentication, then the optional switches. Example: "db.dbo.T", OUT,
		/// "c:\t.dat" with Windows login gives "\"db.dbo.T\" OUT \"c:\t.dat\" -Sserver -T ...".
		/// Returns an empty string after a message when there is neither a built-in format nor a
		/// format file.
		/// </summary>
		private string BuildBCP(string Server, string SQL, string Action, string DataFile, string FormatFile, string OutPutFile, string ErrorFile)
		{
			StringBuilder sb = new StringBuilder();

			//Add query or table/view and direction
			sb.Append(QUOTE).Append(SQL).Append(QUOTE);
			sb.Append(" ").Append(Action).Append(" ");

			//if action is format no data file is added.
			if (Action != "FORMAT")
			{
				sb.Append(QUOTE).Append(DataFile).Append(QUOTE).Append(" ");
			}
			//append server
			sb.Append("-S").Append(Server).Append(" ");

			//append security access.
			if (rbWindows.Checked) 
			{
				sb.Append("-T").Append(" ");
			} 
			else 
			{
				sb.Append("-U").Append(QUOTE).Append(txtLoginName.Text).Append(QUOTE).Append(" ");
				sb.Append("-P").Append(QUOTE).Append(txtPassword.Text).Append(QUOTE).Append(" ");
			}
			
			if (OutPutFile.Length > 0) sb.Append("-o").Append(QUOTE).Append(OutPutFile).Append(QUOTE).Append(" ");

			if (ErrorFile.Length > 0) sb.Append("-e").Append(QUOTE).Append(ErrorFile).Append(QUOTE).Append(" ");

			// Max errors and packet size (-a) are always emitted, using the text exactly as typed.
			sb.Append("-m").Append(txtMaxErrors.Text).Append(" ");

			// A first row of "1" and a last row of "0" are treated as defaults and left out, as
			// are empty boxes.
			if ((txtFirstRow.Text.Length > 0) && (txtFirstRow.Text != "1")) sb.Append("-F").Append(txtFirstRow.Text).Append(" ");

			if ((txtLastRow.Text.Length > 0) && (txtLastRow.Text != "0")) sb.Append("-L").Append(txtLastRow.Text).Append(" ");

			if (FormatFile.Length > 0) sb.Append("-f").Append(QUOTE).Append(FormatFile).Append(QUOTE).Append(" ");

			if (chkUseInbuiltFormats.Checked)
			{
				if (rbNative.Checked || rbChar.Checked)
				{
					if (rbNative.Checked)
						sb.Append("-n").Append(" ");
					else
						sb.Append("-c").Append(" ");

					// Needs an item selected in cbVersion whenever native or char format is
					// chosen. The comparison uses SelectedItem, but the value written uses the
					// combo's Text.
					if (cbVersion.SelectedItem.ToString() != "2000")
						sb.Append("-V").Append(cbVersion.Text).Append(" ");
				}
				else if (rbUniChar.Checked || rbUniNative.Checked)
				{
					if (rbUniChar.Checked)
						sb.Append("-w").Append(" ");
					else
						sb.Append("-N").Append(" ");
				}

			}
			else
			{
				// bcp asks interactively for per-column format details when given no format switch
				// or file, so the command is refused here instead.
				if (FormatFile.Length == 0)
				{
					MessageBox.Show("You must enter a format.","Interactive BCP mode disabled");
					return string.Empty;
				}
			}

			// Terminators are appended unquoted, exactly as typed.
			if (txtRowTerm.Text .Length > 0) sb.Append("-r").Append(txtRowTerm.Text).Append(" ");

			if (txtColumnTerm .Text.Length > 0) sb.Append("-t").Append(txtColumnTerm.Text).Append(" ");

			sb.Append("-a").Append(txtPacketSize.Text).Append(" ");

			if (chkboxRegionalFormat.Checked)
				sb.Append("-R ");

			if (chkboxNULL.Checked)
				sb.Append("-k ");

			if (chkboxIDENTITY.Checked)
				sb.Append("-E ");

			if (chkboxQuoted.Checked)
				sb.Append("-q ");

			// Hints only apply to imports: gbHint is enabled just when IN is selected on the main
			// tab, and a batch line takes them only when its own action is IN too.
			if (gbHint.Enabled && Action == "IN")
			{
				// Each hint is written with a trailing comma, and the last comma is stripped at
				// the -h step. Example: order "id" plus TABLOCK gives "ORDER(id),TABLOCK," and
				// then -h"ORDER(id),TABLOCK".
				StringBuilder sbHints = new StringBuilder();

				if (txtOrder.Text.Length > 0)
				{
					sbHints.Append("ORDER(").Append(txtOrder.Text).Append("),");
				}

				if (txtKB.Text.Length > 0)
				{
					sbHints.Append("KILOBYTES_PER_BATCH =").Append(txtKB.Text).Append(",");
				}
				
				if (chkboxTABLOCK.Checked)
				{
					sbHints.Append("TABLOCK").Append(",");
				}
				
				if (chkboxCC.Checked)
				{
					sbHints.Append("CHECK_CONSTRAINTS").Append(",");
				}

				if (chkboxTriggers.Checked)
				{
					sbHints.Append("FIRE_TRIGGERS").Append(",");
				}

				if (sbHints.Length >1)
				{
					sb.Append("-h").Append(QUOTE).Append(sbHints.Remove(sbHints.Length - 1,1).ToString()).Append(QUOTE).Append(" ");
				}

				// Rows per batch (-b) sits inside the import-only branch, so export and format
				// commands never carry it.
				if (txtRowsBatch.Text.Length > 0)
				{
					sb.Append("-b").Append(txtRowsBatch.Text).Append(" ");
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Checks the main-tab inputs, then builds the command into txtBCP. Any action except
		/// QUERYOUT needs both a database and a table selected, giving database.schema.table. Only
		/// non-FORMAT actions need a data file.
		/// </summary>
		private void btnSHOW_Click(object sender, System.EventArgs e)

		{
			string Server = string.Empty;
			string SQL = string.Empty;
			string Action = string.Empty;
			string DataFile = string.Empty;
			string FormatFile = string.Empty;
			string OutPutFile = string.Empty;
			string ErrorFile = string.Empty;


			Server = txtServer.Text;

			if (!rbQUERYOUT.Checked)
			{
			
				if (cmbTables.SelectedValue != null && cmbDatabases.SelectedValue !=  null)
				{
				
					SQL = string.Format("{0}.{1}",cmbDatabases.SelectedValue.ToString() ,cmbTables.SelectedValue.ToString());

				}
				else
				{
					MessageBox.Show("You must select a Table or View.  Populate it first","Missing Data");
					return;
				}
			}
			else
			{
				SQL = txtQuery.Text;
			}
			

			if (!rbFORMAT.Checked )
			{
				if (rbIN .Checked)
				{
					Action = "IN";
				}
				else if (rbOUT.Checked)
				{
					Action = "OUT";
				}
				else if (rbQUERYOUT.Checked)
				{
					Action = "QUERYOUT";
				}
				if (txtDataFile .Text.Length > 0)
				{
					DataFile = txtDataFile.Text;
				}
				else
				{
					MessageBox.Show("Data File must not be empty","Enter a data path");
					return;
				}
			}
			else
			{
				Action = "FORMAT";
			}
			if (txtFormatFile .Text.Length > 0 ) FormatFile = txtFormatFile.Text;

			if (txtErrorFile .Text.Length > 0 ) ErrorFile = txtErrorFile .Text;
			// An emptied output box falls back to the temporary file, so the built command always
			// includes -o.
			if (txtOutputFile .Text.Length == 0) txtOutputFile.Text = _TempFile;
			OutPutFile = txtOutputFile.Text;

			
			
			txtBCP.Text = BuildBCP(Server,  SQL, Action,  DataFile,  FormatFile,  OutPutFile,  ErrorFile);

			
		}

		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			// Detached so that rebinding cmbDatabases does not run the table query on each
			// selection change during binding. It is reattached only after a successful fetch; on
			// failure both combos stay unbound and the handler stays detached until a later
			// successful connect.
			cmbDatabases.SelectedIndexChanged -= new EventHandler(cmbDatabases_SelectedIndexChanged);

			// Both combos are unbound first, which also drops the constructor's binding of
			// cmbBatchDB to cmbDatabases.Items.
			cmbBatchDB.DataSource = null;
			cmbDatabases.DataSource = null;

			// The main combo now has no selected item, so SqlWork sets no catalog from it unless
			// the batch tab is active.
			_Databases = SqlWork(DATABASE_SQL);

			if (_Databases == null)
			{
				return;
			}

			cmbBatchDB.Enabled = true;
			// Both combos bind to the same DataTable, so on one form they share a currency manager
			// and their selections move together. The same applies to cmbTables and
			// lstBatchTables.
			cmbBatchDB.DataSource = _Databases;
			cmbBatchDB.DisplayMember = "DATABASE_NAME";
			cmbBatchDB.ValueMember = "DATABASE_NAME";

			cmbDatabases.Enabled =  true;
			cmbDatabases.DataSource = _Databases;
			cmbDatabases.DisplayMember = "DATABASE_NAME";
			cmbDatabases.ValueMember = "DATABASE_NAME";
			cmbDatabases.SelectedIndexChanged += new EventHandler(cmbDatabases_SelectedIndexChanged);
		}

		/// <summary>
		/// Ignores an empty command. The file watched by frmExecute is the data file for OUT and
		/// QUERYOUT, and the output file otherwise. Execute runs before the dialog is shown.
		/// Afterwards, every size label is refreshed by calling its TextChanged handler directly,
		/// and the output file is displayed.
		/// </summary>
		private void btnExecute_Click(object sender, System.EventArgs e)
		{
			if (txtBCP.Text.Length == 0) return;

			string FileStat = string.Empty;

			if (rbOUT.Checked || rbQUERYOUT.Checked)
			{
				FileStat = txtDataFile.Text;
			}
			else
			{
				FileStat = txtOutputFile.Text;
			}

			using (frmExecute ef = new frmExecute(txtBCP.Text,FileStat))
			{
				ef.Execute();
				ef.ShowDialog();
			}

			//refresh datafiles
			txtDataFile_TextChanged(null,null);
			txtErrorFile_TextChanged(null,null);
			txtFormatFile_TextChanged(null,null);
			txtOutputFile_TextChanged(null,null);

			ShowContents (txtOutputFile);

		}
	
		/// <summary>
		/// Reloads the table list for the newly chosen database and rebinds both table controls; a
		/// failed query leaves them unbound.
		/// </summary>
		private void cmbDatabases_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lstBatchTables.DataSource = null;
			cmbTables.DataSource = null;

			_Tables = SqlWork(SCHEMA_SQL);

			if (_Tables == null)
			{
				return;
			}

			cmbTables.Enabled = true;
			cmbTables.DataSource = _Tables;
			cmbTables.DisplayMember = "TABLE_NAME";
			cmbTables.ValueMember = "TABLE_NAME";

			lstBatchTables.Enabled = true;
			lstBatchTables.DataSource = _Tables;
			lstBatchTables.DisplayMember = "TABLE_NAME";
			lstBatchTables.ValueMember = "TABLE_NAME";


		}


		/// <summary>
		/// Builds the connection string from the server box, the active tab's database and the
		/// chosen authentication, then fills a DataTable with the query result. A SqlException
		/// resets the cursor, shows the message and returns null, which every caller treats as
		/// "stop". Other exception types are not caught here. On success, a copy of the table is
		/// returned.
		/// </summary>
		private DataTable SqlWork(string SQL)
		{
			
			this.Cursor = Cursors.WaitCursor;

			DataTable dt = new DataTable();

			SqlConnectionStringBuilder sbCon = new SqlConnectionStringBuilder();

			sbCon.DataSource = txtServer.Text;
			
			// A null SelectedValue converts to an empty catalog, so the connection uses the
			// login's default database.
			if (_IsBatchScreen)
				sbCon.InitialCatalog = Convert.ToString(cmbBatchDB.SelectedValue);
			else if (cmbDatabases.SelectedItem != null)
				sbCon.InitialCatalog = Convert.ToString(cmbDatabases.SelectedValue);

			if (rbWindows.Checked)
			{
				sbCon.IntegratedSecurity = true;
			}
			else 
			{
				sbCon.UserID = txtLoginName.Text;
				sbCon.Password = txtPassword.Text;
			}

			try
			{
				// Fill opens and closes the connection itself; the using blocks dispose the
				// connection and adapter.
				using(SqlConnection cn1 = new SqlConnection(sbCon.ToString()))
				{
					using(SqlDataAdapter da1 = new SqlDataAdapter(SQL,cn1))
					{
						da1.Fill(dt);
					}
				}
			}
			catch (SqlException sex)
			{
				this.Cursor = Cursors.Default;
				
				MessageBox.Show(sex.Message,"Invalid Command");
				return null;
			}

			this.Cursor = Cursors.Default;
			return dt.Copy();
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			FormatToolTips(this);
		}

		/// <summary>
		/// Walks the control tree recursively. Only leaf controls have their tooltips rewritten,
		/// with each ". " becoming "." plus a newline so every sentence sits on its own line.
		/// Containers that have children keep their tooltip text unchanged.
		/// </summary>
		private void FormatToolTips(Control control)
		{
			foreach(Control ctrl in control.Controls)
			{
				if (ctrl.Controls.Count > 0)
				{
					FormatToolTips(ctrl);
				}
				else
				{
					string sToolTip =toolTip.GetToolTip(ctrl); 
					if (sToolTip != null && sToolTip.Length > 0)
					{
						sToolTip = sToolTip.Replace(". ","."+ Environment.NewLine);
						toolTip.SetToolTip(ctrl,sToolTip);
					}
				}
			}
		}

		private void btnBatchClear_Click(object sender, System.EventArgs e)
		{
			txtBatchBCP.Text = string.Empty;
		}

		private void tbConnection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 is the main tab; every other tab, including the options tab, counts as the
			// batch screen for SqlWork.
			_IsBatchScreen = tbConnection.SelectedIndex != 0;
		}

		/// <summary>
		/// Appends one "BCP ..." line per checked table to txtBatchBCP; lines build up until Clear
		/// is pressed. The file base name is the text after the first dot of schema.table. Paths
		/// are txtBatchPath + name + "." + extension, so the path should end in a separator; for
		/// example "C:\out\", "dbo.Orders" and "dat" give "C:\out\Orders.dat". A database must be
		/// selected in cmbBatchDB.
		/// </summary>
		private void btnBatchBuild_Click(object sender, System.EventArgs e)
		{
			if (lstBatchTables.CheckedItems.Count == 0)
			{
				MessageBox.Show("No Tables/Views selected","Please select Tables/Views");
				return;
			}

			string Server = txtServer.Text;

			string Action = String.Empty;

			string BatchFile = string.Empty;

			if (txtBatchPath.Text.Length > 0)
			{
				BatchFile = txtBatchPath.Text;
			}

			string SQL = String.Empty;
			string Short = String.Empty;
			string DataPath = string.Empty;
			string FormatPath = string.Empty;
			string OutPutPath = string.Empty;
			string ErrorPath = string.Empty;
			string bcp = string.Empty;


			foreach (object o in lstBatchTables.CheckedItems)
			{
				SQL = ((DataRowView)o).Row[0].ToString();
				// IndexOf returns -1 when there is no dot, so Substring(0) keeps the whole name.
				Short = SQL.Substring(SQL.IndexOf(".",0,SQL.Length) +1);
				SQL = string.Format("{0}.{1}",cmbBatchDB.SelectedValue.ToString() ,SQL);

				// All per-table values are reset each pass, so a path built for one table never
				// carries into the next.
				Action = string.Empty;

				DataPath =string.Empty;
				FormatPath = string.Empty;
				OutPutPath = string.Empty;
				ErrorPath = string.Empty;

				if (!rbBatchFORMAT.Checked)
				{
					if (rbBatchIN.Checked)
					{
						Action = "IN";
					}
					else
					{
						// Any batch action other than IN or FORMAT is treated as OUT.
						Action = "OUT";
					}
					
					DataPath = BatchFile + Short +"."+txtBatchDataEXT.Text;
				}
				else
				{
					Action = "FORMAT";
				}

				if (chkBatchError.Checked)
				{
					ErrorPath = BatchFile + Short+"."+txtBatchErrorEXT.Text;
				}

				if (chkBatchOutput.Checked)
				{
					OutPutPath = BatchFile + Short+"."+txtBatchOutputEXT.Text;
				}

				if (chkBatchFormat.Checked)
				{
					FormatPath =  BatchFile + Short+"."+txtBATCHFormatEXT.Text;
				}

				bcp = "BCP "  +BuildBCP(Server,SQL,Action,DataPath,FormatPath,OutPutPath,ErrorPath);

				txtBatchBCP.Text +=bcp + Environment.NewLine;

			}

			
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (txtBatchBCP.Text.Length == 0) return;

			if (_SaveFileDialog .ShowDialog() == DialogResult.OK)
			 {
				 Stream fs; 
				 if ((fs = _SaveFileDialog .OpenFile()) != null)
				 {
				 
					// GetBytes writes no byte-order mark, so the saved file holds only the UTF-8
					// bytes of the text.
					byte[] sbuffer = new UTF8Encoding().GetBytes(txtBatchBCP.Text);
					 
					 fs.Write(sbuffer, 0 ,sbuffer.Length);
					 fs.Flush();
					 fs.Close();
				}
			}
		}

		private void chkUseInbuiltFormats_CheckedChanged(object sender, System.EventArgs e)
		{
			// The built-in format choices are usable only while built-in formats are switched on,
			// matching the branch in BuildBCP.
			gbFormatTypes.Enabled = chkUseInbuiltFormats.Checked;
		}

		private void chkSelectAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checks or unchecks every row, tables and views alike.
			for (int i = 0 ; i < lstBatchTables.Items.Count; i++)
			{
				lstBatchTables.SetItemChecked(i, chkSelectAll.Checked);
			}
		}

		private void chkSelectTables_CheckedChanged(object sender, System.EventArgs e)
		{
			for (int i = 0 ; i < lstBatchTables.Items.Count; i++)
			{
				// Uses the TABLE_TYPE column, so only rows equal to "BASE TABLE" change; views
				// keep their current check state in both directions.
				string type = ((DataRowView)lstBatchTables.Items[i]).Row[1].ToString();
				if (type == "BASE TABLE")
				{
					lstBatchTables.SetItemChecked(i, chkSelectTables.Checked);
				}
			}	
		}
	}
}
