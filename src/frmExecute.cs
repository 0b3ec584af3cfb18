/*
 * Shows a progress dialog while the external BCP program runs on a background thread with the
 * given arguments. Execute starts a one-second timer and has the worker thread start once the form
 * is shown. The worker launches the process, stores its ID in _PID, waits for it to exit, then
 * closes the dialog with OK on the UI thread. Each timer tick runs on the form's thread through
 * SynchronizingObject and refreshes the elapsed count, process ID and watched file size. The Kill
 * button finds the process by the stored ID.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Threading;

namespace BCPHelper
{
	/// <summary>
	/// Summary description for frmExecute.
	/// </summary>
	public class frmExecute : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblCommand;
		private System.Windows.Forms.Label lblThread;
		private System.Windows.Forms.Label lblElapsed;
		private System.Windows.Forms.Label lblFile;
		private System.Timers.Timer _Timer;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.Button btnKill;

		private readonly string _BCPCommand;
		private readonly string _FileToWatch;

		private System.ComponentModel.Container components = null;
		private int _CountOfTime = 0;
		/// <summary>
		/// Stays 0 until the process starts; the worker thread writes it, and timer ticks and the
		/// Kill button read it.
		/// </summary>
		private int _PID = 0;
		public frmExecute()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmExecute(string BCPCommand, string FileToWatch):this()
		{
			// The chained assignment fills the readonly field and the label in one step.
			lblCommand.Text = _BCPCommand = BCPCommand;
			_FileToWatch = FileToWatch;
			lblFile.Text = Path.GetFileName(_FileToWatch);
			// The size label starts empty if the file does not exist yet.
			lblFileSize.Text = FileSize(FileToWatch);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblCommand = new System.Windows.Forms.Label();
			this.lblThread = new System.Windows.Forms.Label();
			this.lblElapsed = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this._Timer = new System.Timers.Timer();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.btnKill = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this._Timer)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "BCP Command:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Process ID:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Time Elapsed (s):";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 152);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "File Tracked :";
			// 
			// lblCommand
			// 
			this.lblCommand.ForeColor = System.Drawing.Color.Blue;
			this.lblCommand.Location = new System.Drawing.Point(8, 24);
			this.lblCommand.Name = "lblCommand";
			this.lblCommand.Size = new System.Drawing.Size(304, 64);
			this.lblCommand.TabIndex = 4;
			// 
			// lblThread
			// 
			this.lblThread.ForeColor = System.Drawing.Color.Blue;
			this.lblThread.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblThread.Location = new System.Drawing.Point(80, 96);
			this.lblThread.Name = "lblThread";
			this.lblThread.Size = new System.Drawing.Size(40, 16);
			this.lblThread.TabIndex = 5;
			this.lblThread.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblElapsed
			// 
			this.lblElapsed.ForeColor = System.Drawing.Color.Blue;
			this.lblElapsed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblElapsed.Location = new System.Drawing.Point(112, 120);
			this.lblElapsed.Name = "lblElapsed";
			this.lblElapsed.Size = new System.Drawing.Size(48, 16);
			this.lblElapsed.TabIndex = 6;
			this.lblElapsed.Text = "0";
			this.lblElapsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFile
			// 
			this.lblFile.ForeColor = System.Drawing.Color.Blue;
			this.lblFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFile.Location = new System.Drawing.Point(88, 152);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(144, 16);
			this.lblFile.TabIndex = 7;
			this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _Timer
			// 
			this._Timer.Interval = 1000;
			this._Timer.SynchronizingObject = this;
			this._Timer.Elapsed += new System.Timers.ElapsedEventHandler(this._Timer_Elapsed);
			// 
			// lblFileSize
			// 
			this.lblFileSize.ForeColor = System.Drawing.Color.Blue;
			this.lblFileSize.Location = new System.Drawing.Point(240, 152);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Size = new System.Drawing.Size(72, 16);
			this.lblFileSize.TabIndex = 9;
			this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnKill
			// 
			this.btnKill.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnKill.Location = new System.Drawing.Point(264, 96);
			this.btnKill.Name = "btnKill";
			this.btnKill.Size = new System.Drawing.Size(48, 24);
			this.btnKill.TabIndex = 10;
			this.btnKill.Text = "Kill";
			this.btnKill.Click += new System.EventHandler(this.btnKill_Click);
			// 
			// frmExecute
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(322, 176);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnKill,
																		  this.lblFileSize,
																		  this.lblFile,
																		  this.lblElapsed,
																		  this.lblThread,
																		  this.lblCommand,
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.label1});
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmExecute";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BCP Executing..............";
			((System.ComponentModel.ISupportInitialize)(this._Timer)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void Execute()
		{
			// Timer starts before the thread, so elapsed counting begins even if the process start
			// fails. The thread starts once the dialog is shown, so its end always finds the dialog
			// open to close.
			_Timer.Start();
			Thread _BCPThread = new Thread(new ThreadStart(ExecuteBCP));
			_BCPThread.Name = "BCP Execution";
			this.Shown += delegate { _BCPThread.Start(); };
		}

		private void ExecuteBCP()
		{
			try
			{
				using(Process _Process = new Process())
				{
					ProcessStartInfo _StartInfo = new ProcessStartInfo();
					// The shell finds the BCP program, and its window is hidden so only this
					// dialog is visible.
					_StartInfo.UseShellExecute = true;
					_StartInfo.FileName = "BCP";
					_StartInfo.Arguments = _BCPCommand;
					_StartInfo.CreateNoWindow = true;
					_StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

					_Process.StartInfo = _StartInfo;
					_Process.EnableRaisingEvents=true;
					_Process.Start();
					_PID = _Process.Id;
					//don't use timeout, bcp execution time can be long for big table.
					_Process.WaitForExit();
					_Process.Close();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Serious Fault");
			}
			finally
			{
				// Stopped in finally so ticks end whether the run succeeded or threw.
				_Timer.Stop();
			}
			// Runs on the background thread after the timer has been stopped, so the close is
			// handed to the UI thread, unless the dialog has already been closed.
			if (IsHandleCreated)
				this.Invoke(new MethodInvoker(delegate
				{
					DialogResult = DialogResult.OK;
					this.Close();
				}));
		}
		private void _Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Counts ticks rather than measuring clock time, so each 1000 ms tick adds one second.
			lblElapsed.Text = Convert.ToString(_CountOfTime = _CountOfTime + 1);
			// With no file given, the size label keeps the value set by the constructor.
			if(_FileToWatch != null && _FileToWatch.Length > 0)
				lblFileSize.Text = FileSize(_FileToWatch);
			lblThread.Text = _PID.ToString();
		}

		/// <summary>
		/// Returns empty for a missing file. Below 1024 bytes it shows whole bytes, above 1,048,576
		/// it shows MB and otherwise KB, both to one decimal. For example, 1536 gives 1.5 KB,
		/// 1,572,864 gives 1.5 MB, and exactly 1,048,576 gives 1024 KB.
		/// </summary>
		private string FileSize(string Path)
		{
			if(!File.Exists(Path)) return string.Empty;
			FileInfo _FileInfo = new FileInfo(Path);
			long _FileSize = _FileInfo.Length;
			if(_FileSize < 1024L)
			{
				return Convert.ToString(_FileSize) + " Bytes";
			}
			if(_FileSize > (1024 * 1024))
			{
				return Convert.ToString(Math.Round((double)_FileSize / (1024 * 1024),1)) + " MB";
			}
			return Convert.ToString(Math.Round((double)_FileSize / 1024,1)) + " KB";
		}

		/// <summary>
		/// Errors are swallowed, for example when the process has already exited. The dialog then
		/// closes once the worker's WaitForExit returns.
		/// </summary>
		private void btnKill_Click(object sender, System.EventArgs e)
		{
			try
			{
				using(Process _Process = Process.GetProcessById(_PID))
				{
					_Process.Kill();
				}
			}
			catch
			{
				//no-op
			}
		}
	}
}
