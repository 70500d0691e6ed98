/*
 * Shows an HTML page in an embedded web browser inside a group box, with a Close button below it.
 * Callers set Title, which labels both the window and the group box, and then call LoadHTMLDoc
 * with a file name or address. The resize handler keeps the button near the bottom-right corner
 * and stretches the group box and browser to fill the rest of the form.
 */
namespace CyveDex.Demonstration
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for InformationForm.
	/// </summary>
	public class InfoForm : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.GroupBox groupInfo;
		private AxSHDocVw.AxWebBrowser browseInfo;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public InfoForm()
		{
			InitializeComponent();
			// Runs the resize layout once so the starting positions follow the same rules as later
			// resizes; the handler ignores its arguments, so nulls are fine.
			InfoForm_Resize(null, null);
		}

		public string Title
		{ 
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
				// Keeps the group box caption the same as the window caption.
				groupInfo.Text = value;
			}
		}

		public void LoadHTMLDoc(string fileName)
		{
			// Navigate takes its optional arguments by reference as objects, so boxed locals are
			// needed.
			object flags = 0;
			object empty = "";

			/* Load the information page in the AxWebBrowser */
			// Flags 0 and the same empty object are passed for target frame, post data and
			// headers.
			browseInfo.Navigate(fileName, ref flags, ref empty, ref empty, ref empty);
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InfoForm));
			this.cmdClose = new System.Windows.Forms.Button();
			this.groupInfo = new System.Windows.Forms.GroupBox();
			this.browseInfo = new AxSHDocVw.AxWebBrowser();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browseInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdClose
			// 
			this.cmdClose.Location = new System.Drawing.Point(376, 336);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(88, 24);
			this.cmdClose.TabIndex = 9;
			this.cmdClose.Text = "Close";
			this.toolTip1.SetToolTip(this.cmdClose, "Close");
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// groupInfo
			// 
			this.groupInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.browseInfo});
			this.groupInfo.Location = new System.Drawing.Point(8, 8);
			this.groupInfo.Name = "groupInfo";
			this.groupInfo.Size = new System.Drawing.Size(456, 312);
			this.groupInfo.TabIndex = 40;
			this.groupInfo.TabStop = false;
			this.groupInfo.Text = "Information";
			// 
			// browseInfo
			// 
			this.browseInfo.ContainingControl = this;
			this.browseInfo.Enabled = true;
			this.browseInfo.Location = new System.Drawing.Point(8, 16);
			this.browseInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseInfo.OcxState")));
			this.browseInfo.Size = new System.Drawing.Size(440, 288);
			this.browseInfo.TabIndex = 0;
			// 
			// InfoForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 371);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.groupInfo,
                                                                          this.cmdClose});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InfoForm";
			this.Text = "InfoForm";
			this.Resize += new System.EventHandler(this.InfoForm_Resize);
			this.groupInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.browseInfo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Positions are taken from the outer Width and Height. For example, on a 480-wide form the
		/// 88-wide button sits at Left = 480 - (88 + 20) = 372.
		/// </summary>
		private void InfoForm_Resize(object sender, System.EventArgs e)
		{
			//
			// Move cmdClose
			//
			cmdClose.Left = Width - (cmdClose.Width + 20);
			cmdClose.Top = Height - (cmdClose.Height + 40);

			//
			// Resize groupInfo
			//
			groupInfo.Top = 8;
			groupInfo.Left = 8;
			// Leaves an 8-pixel margin on the left and 15 on the right.
			groupInfo.Width = Width - groupInfo.Left - 15;
			groupInfo.Height = Height - groupInfo.Top - (50 + cmdClose.Height);
			
			//
			// Resize Browser
			//
			browseInfo.Width = groupInfo.Width - 15;
			browseInfo.Height = groupInfo.Height - 25;
		}

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			// close this form
			Close();
		}
	}
}
