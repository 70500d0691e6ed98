/*
 * Splash window that shows a picture without a border, always on top and centered on screen, with
 * white pixels made transparent. When the form loads and the image is animated, ImageAnimator is
 * started with a handler built in the constructor. Each frame change invalidates the picture box
 * so the next frame is drawn, and Dispose stops the animation using the same handler.
 */
namespace CyveDex.Demonstrations
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SplashForm.
	/// </summary>
	public class SplashForm : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.PictureBox pictureBox;
		private EventHandler frameHandler;
		private System.ComponentModel.Container components = null;

		public SplashForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Kept in a field so that Dispose can pass the same delegate instance to StopAnimate.
			frameHandler = new EventHandler(OnFrameChanged); 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				ImageAnimator.StopAnimate(pictureBox.Image, frameHandler);
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SplashForm));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(325, 325);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// SplashForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(712, 536);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pictureBox});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashForm";
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.Color.White;
			this.Load += new System.EventHandler(this.SplashForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnFrameChanged(object o, EventArgs e) 
		{
			// Invalidating makes the picture box repaint, which shows the current frame.
			pictureBox.Invalidate();
		}

		private void SplashForm_Load(object sender, System.EventArgs e)
		{
			// Animates only when an image is set and it has frames to animate.
			if (pictureBox.Image != null) 
			{
				if (ImageAnimator.CanAnimate(pictureBox.Image))
				{
					ImageAnimator.Animate(pictureBox.Image, frameHandler); 
				}
			}
		}

	}
}
