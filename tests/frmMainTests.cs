/*
 * Drives the main BCP helper form through reflection against a Python SQL Server script and a BCP
 * script placed first on PATH, checking the command lines it builds, the state of its controls,
 * and what running them writes. StandIns is an xUnit class fixture, so one server process and one
 * data folder are shared by all tests in frmMainTests and removed after them. Each test gets a new
 * frmMain, shows it, sets private controls by name and invokes private click handlers directly.
 * Handlers open modal dialogs, so Closing starts a timer beforehand that closes them from inside
 * their own message loop.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BCPHelper.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in on a port of its own over a data folder that it writes, and puts
	/// the BCP stand-in first on PATH.
	/// </summary>
	public class StandIns : IDisposable
	{
		public readonly string Server;
		/// <summary>
		/// A random name under the temp folder keeps runs apart; Dispose deletes it recursively,
		/// along with any data files the tests wrote there.
		/// </summary>
		public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		readonly Process _Server;

		public StandIns()
		{
			// The scripts folder is found four levels above the test binaries' directory, so it
			// depends on that build output layout.
			string stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs"));
			Directory.CreateDirectory(Folder);
			// Tests depend on this seed: Items has two rows, Tags is empty, and Big is a view, so
			// it is listed among objects but not checked as a table.
			File.WriteAllText(Path.Combine(Folder, "Store.sql"), "CREATE TABLE Items (Name TEXT, Qty INT); INSERT INTO Items VALUES ('a', 1), ('b', 2);"
				+ " CREATE TABLE Tags (Tag TEXT); CREATE VIEW Big AS SELECT Name FROM Items WHERE Qty > 1;");
			// Set on this process so it is inherited by the Python server and by the BCP processes
			// the form starts.
			Environment.SetEnvironmentVariable("STUBS_DATA", Folder);
			// The ':' separator is the Unix PATH form; putting the scripts first makes them win
			// the lookup of BCP.
			Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
			// Port 0 makes the OS choose a free port, which the listener then releases so the
			// Python server can bind it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// The "host,port" form is what the expected command lines in the tests are built from.
			Server = "localhost," + port;
			_Server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(stubs, "sqlserver.py") + "\" " + port) { UseShellExecute = false });
			// Polls up to 100 times at 100 ms, about ten seconds, for the server to accept a
			// connection; if it never does, the constructor ends without throwing.
			for (int i = 0; i < 100; i++)
			{
				try
				{
					new TcpClient("127.0.0.1", port).Close();
					return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
		}

		public void Dispose()
		{
			_Server.Kill();
			Directory.Delete(Folder, true);
		}
	}

	public class frmMainTests : IClassFixture<StandIns>
	{
		/// <summary>
		/// Flags for reaching frmMain's private instance fields and handlers.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		readonly StandIns _StandIns;
		/// <summary>
		/// The "srv" argument is what StartFillsServerBox expects to find in txtServer.
		/// </summary>
		readonly frmMain _Form = new frmMain("srv");

		public frmMainTests(StandIns standIns)
		{
			_StandIns = standIns;
			// Showing the form and pumping messages first matters because a child control reports
			// Visible only while its parent is shown.
			_Form.Show();
			Application.DoEvents();
		}

		T Get<T>(string name)
		{
			// GetField returns null for a wrong name, so a misspelt control name fails here with a
			// NullReferenceException.
			return (T)typeof(frmMain).GetField(name, Private).GetValue(_Form);
		}

		string Text(string name)
		{
			return Get<Control>(name).Text;
		}

		void Set(string name, object value)
		{
			Control control = Get<Control>(name);
			// Check boxes and radio buttons take a bool, every other control a string; setting
			// Checked raises the form's change handlers as a click would.
			if (control is CheckBox)
				((CheckBox)control).Checked = (bool)value;
			else if (control is RadioButton)
				((RadioButton)control).Checked = (bool)value;
			else
				control.Text = (string)value;
		}

		void Click(string handler)
		{
			// Handlers are called with a null sender, so they must not read it.
			typeof(frmMain).GetMethod(handler, Private).Invoke(_Form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Closes, from within the message loop of the dialog that opens, each form with this caption
		/// or type name, once the delay is over.
		/// </summary>
		static System.Windows.Forms.Timer Closing(string name, int delay = 0)
		{
			// The due time is fixed when the timer is made; with the default delay of 0 a match is
			// closed on the first tick.
			DateTime due = DateTime.Now.AddMilliseconds(delay);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// A copy is iterated because closing a form changes Application.OpenForms.
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (DateTime.Now >= due && (form.Text == name || form.GetType().Name == name))
						form.Close();
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Logs in as "sa" with an empty password, which shows up as -P"" in the batch lines.
		/// </summary>
		void Connect()
		{
			Set("txtServer", _StandIns.Server);
			Set("rbSQLServer", true);
			Set("txtLoginName", "sa");
			Click("btnConnect_Click");
			// Choosing the database fills cmbTables and lstBatchTables with its objects.
			Get<ComboBox>("cmbDatabases").SelectedValue = "Store";
		}

		static string[] Items(System.Collections.IList items)
		{
			// The combos are bound to data tables, so each item is a DataRowView whose first
			// column holds the name.
			return items.Cast<DataRowView>().Select(row => row[0].ToString()).ToArray();
		}

		[Fact]
		public void StartFillsServerBox()
		{
			Assert.Equal("srv", Text("txtServer"));
		}

		[Fact]
		public void ShowBuildsQueryOut()
		{
			Set("rbQUERYOUT", true);
			Set("txtQuery", "SELECT Name FROM Store.dbo.Items");
			Set("txtDataFile", "/tmp/q.dat");
			Set("txtErrorFile", "/tmp/q.err");
			Set("rbSQLServer", true);
			Set("txtLoginName", "sa");
			Set("txtPassword", "pw");
			Set("txtFirstRow", "2");
			Set("txtLastRow", "5");
			Set("txtColumnTerm", ",");
			Set("rbUniChar", true);
			Set("chkboxNULL", true);
			Click("btnSHOW_Click");
			// The output file name is read back from the form because the form chooses it.
			Assert.Equal("\"SELECT Name FROM Store.dbo.Items\" QUERYOUT \"/tmp/q.dat\" -Ssrv -U\"sa\" -P\"pw\" -o\"" + Text("txtOutputFile")
				+ "\" -e\"/tmp/q.err\" -m10 -F2 -L5 -w -t, -a4096 -k ", Text("txtBCP"));
		}

		[Fact]
		public void HintsAndVersionOnlyWhereTheyApply()
		{
			MethodInfo build = typeof(frmMain).GetMethod("BuildBCP", Private);
			object[] args = { "srv", "Store.dbo.Items", "IN", "i.dat", "", "", "" };
			Set("txtOrder", "Name");
			Set("chkboxTABLOCK", true);
			Set("txtRowsBatch", "100");
			Get<ComboBox>("cbVersion").SelectedIndex = 1;
			Set("rbIN", true);
			// Version, hints and batch size apply to IN; after switching to OUT with -N they are
			// left out though still set on the form.
			Assert.Equal("\"Store.dbo.Items\" IN \"i.dat\" -Ssrv -T -m10 -c -V70 -a4096 -h\"ORDER(Name),TABLOCK\" -b100 ", build.Invoke(_Form, args));
			Set("rbOUT", true);
			args[2] = "OUT";
			Set("rbUniNative", true);
			Assert.Equal("\"Store.dbo.Items\" OUT \"i.dat\" -Ssrv -T -m10 -N -a4096 ", build.Invoke(_Form, args));
		}

		[Fact]
		public void ShowRefusesWithoutTableDataFileOrFormat()
		{
			// The "old" text shows that the first two refusals leave the box alone, while the
			// missing format case clears it.
			Set("txtBCP", "old");
			using (Closing("Missing Data"))
				Click("btnSHOW_Click");
			Set("rbQUERYOUT", true);
			using (Closing("Enter a data path"))
				Click("btnSHOW_Click");
			Assert.Equal("old", Text("txtBCP"));
			Set("txtDataFile", "q.dat");
			Set("chkUseInbuiltFormats", false);
			using (Closing("Interactive BCP mode disabled"))
				Click("btnSHOW_Click");
			Assert.Equal("", Text("txtBCP"));
		}

		[Fact]
		public void ScreenRules()
		{
			Set("rbSQLServer", true);
			Assert.True(Get<Control>("txtLoginName").Enabled && Get<Control>("txtPassword").Enabled);
			Set("rbWindows", true);
			Assert.False(Get<Control>("txtLoginName").Enabled || Get<Control>("txtPassword").Enabled);
			Set("rbUniChar", true);
			Assert.False(Get<Control>("cbVersion").Enabled);
			Set("rbNative", true);
			Assert.True(Get<Control>("cbVersion").Enabled);
			Set("chkboxIDENTITY", true);
			Set("chkboxQuoted", true);
			Assert.Equal("SET IDENTITY INSERT ON", Text("chkboxIDENTITY"));
			Assert.Equal("SET QUOTED_IDENTIFIERS ON", Text("chkboxQuoted"));
			Set("rbQUERYOUT", true);
			Assert.True(Get<Control>("txtQuery").Visible && !Get<Control>("cmbTables").Visible && !Get<Control>("gbHint").Enabled);
			Assert.Equal("Query", Text("lblSQL"));
			Set("rbIN", true);
			Assert.True(!Get<Control>("txtQuery").Visible && Get<Control>("cmbTables").Visible && Get<Control>("gbHint").Enabled);
			Set("chkUseInbuiltFormats", false);
			Assert.False(Get<Control>("gbFormatTypes").Enabled);
			Set("rbFORMAT", true);
			// FORMAT turns inbuilt formats back on and disables the data file box.
			Assert.True(Get<CheckBox>("chkUseInbuiltFormats").Checked && !Get<Control>("txtDataFile").Enabled);
			Assert.Equal("-n: native database types." + Environment.NewLine + "Fastest between SQL Servers.", Get<ToolTip>("toolTip").GetToolTip(Get<Control>("rbNative")));
		}

		[Fact]
		public void ConnectListsDatabasesAndObjects()
		{
			Connect();
			Assert.Equal(new[] { "master", "Store" }, Items(Get<ComboBox>("cmbDatabases").Items));
			Assert.Equal(new[] { "master", "Store" }, Items(Get<ComboBox>("cmbBatchDB").Items));
			Assert.Equal(new[] { "dbo.Items", "dbo.Tags", "dbo.Big" }, Items(Get<ComboBox>("cmbTables").Items));
			Assert.Equal(3, Get<CheckedListBox>("lstBatchTables").Items.Count);
			Set("chkSelectTables", true);
			Assert.Equal(new[] { "dbo.Items", "dbo.Tags" }, Items(Get<CheckedListBox>("lstBatchTables").Items).Where((name, i) => Get<CheckedListBox>("lstBatchTables").GetItemChecked(i)));
		}

		[Fact]
		public void ConnectToNoServerLeavesCombosUnbound()
		{
			Set("txtServer", "localhost,1");
			using (Closing("Invalid Command"))
				Click("btnConnect_Click");
			Assert.Null(Get<ComboBox>("cmbDatabases").DataSource);
			Assert.False(Get<Control>("cmbDatabases").Enabled);
		}

		[Fact]
		public void ExecuteCopiesOutInAndFormat()
		{
			// Files go in the fixture folder so Dispose removes them.
			string data = Path.Combine(_StandIns.Folder, "items.dat");
			string format = Path.Combine(_StandIns.Folder, "items.fmt");
			Connect();
			Get<ComboBox>("cmbTables").SelectedValue = "dbo.Items";
			Set("txtDataFile", data);
			Set("txtFormatFile", format);
			Set("rbFORMAT", true);
			Click("btnSHOW_Click");
			using (Closing("frmView"))
				Click("btnExecute_Click");
			Assert.Contains("\tName\t", File.ReadAllText(format));
			// With no format file the later commands carry no -f.
			Set("txtFormatFile", "");
			// OUT copies 2 rows, IN appends them back so Items holds 4, and the last OUT copies
			// those 4, giving the doubled data asserted below.
			foreach (string step in new[] { "rbOUT 2", "rbIN 2", "rbOUT 4" })
			{
				Set(step.Split(' ')[0], true);
				Click("btnSHOW_Click");
				using (Closing("frmView"))
					Click("btnExecute_Click");
				Assert.Contains(step.Split(' ')[1] + " rows copied.", File.ReadAllText(Text("txtOutputFile")));
			}
			Assert.Equal("a\t1\nb\t2\na\t1\nb\t2\n", File.ReadAllText(data));
		}

		[Fact]
		public void BatchBuildsOneLineATable()
		{
			Connect();
			// Index 3 selects the batch tab.
			Get<TabControl>("tbConnection").SelectedIndex = 3;
			Get<ComboBox>("cmbBatchDB").SelectedValue = "Store";
			Set("chkSelectTables", true);
			Set("txtBatchPath", "/out/");
			Set("chkBatchFormat", true);
			Click("btnBatchBuild_Click");
			// One line for each checked table; the view Big is left out because selecting tables
			// checks only Items and Tags.
			string line = "BCP \"Store.dbo.{0}\" OUT \"/out/{0}.dat\" -S" + _StandIns.Server + " -U\"sa\" -P\"\" -m10 -f\"/out/{0}.fmt\" -c -a4096 " + Environment.NewLine;
			Assert.Equal(string.Format(line, "Items") + string.Format(line, "Tags"), Text("txtBatchBCP"));
			Set("chkUseInbuiltFormats", false);
			Click("btnBatchClear_Click");
			using (Closing("Interactive BCP mode disabled"))
				Click("btnBatchBuild_Click");
			Assert.Equal((string.Format(line, "Items") + string.Format(line, "Tags")).Replace("-c ", ""), Text("txtBatchBCP"));
		}

		[Fact]
		public void ExecuteDialogClosesAfterAQuickRun()
		{
			string quick = Path.Combine(_StandIns.Folder, "quick");
			Directory.CreateDirectory(quick);
			// An empty shell script named BCP exits at once, so the dialog sees a run that ends
			// almost as soon as it starts.
			File.WriteAllText(Path.Combine(quick, "BCP"), "#!/bin/sh\n");
			Process.Start("chmod", "+x " + quick + "/BCP").WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", quick + ":" + path);
			// Cross-thread control access throws while this is on, across five quick runs.
			Control.CheckForIllegalCrossThreadCalls = true;
			for (int i = 0; i < 5; i++)
			{
				using (frmExecute ef = new frmExecute("\"None.dbo.None\" OUT \"none.dat\"", ""))
				using (Closing("frmExecute", 10000))
				{
					ef.Execute();
					Assert.Equal(DialogResult.OK, ef.ShowDialog());
				}
			}
			Control.CheckForIllegalCrossThreadCalls = false;
			Environment.SetEnvironmentVariable("PATH", path);
		}
	}
}
