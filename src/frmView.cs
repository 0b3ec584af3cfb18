using System.Windows.Forms;

namespace BCPHelper
{
	/// <summary>
	/// Shows the contents of a file, captioned with its path.
	/// </summary>
	public class frmView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtContents;

		public frmView(string Contents, string FileName)
		{
			InitializeComponent();
			txtContents.Text = Contents;
			this.Text = FileName;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtContents = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtContents
			// 
			this.txtContents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContents.Multiline = true;
			this.txtContents.Name = "txtContents";
			this.txtContents.ReadOnly = true;
			this.txtContents.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtContents.WordWrap = false;
			// 
			// frmView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 400);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txtContents});
			this.Name = "frmView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
