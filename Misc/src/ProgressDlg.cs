/*
 * Window with no control box that shows a progress bar titled from resource strings. The caller
 * calls initProgress to set the range, the start value and the title, then calls stepProgress once
 * per unit of work.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Misc
{
	/// <summary>
	/// Summary description for ProgressDlg.
	/// </summary>
	public class ProgressDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lbProgress;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ResourceManager rm;

		public ProgressDlg(ResourceManager a_rm)
		{
			rm = a_rm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressDlg));
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lbProgress = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			// 
			// lbProgress
			// 
			resources.ApplyResources(this.lbProgress, "lbProgress");
			this.lbProgress.Name = "lbProgress";
			// 
			// ProgressDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.lbProgress);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDlg";
			this.Load += new System.EventHandler(this.ProgressDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ProgressDlg_Load(object sender, EventArgs e)
		{
		}

		public void initProgress(int iMaxValues, int iCurrentValue, int itype)
		{
			// Maximum is set before Value because ProgressBar throws if Value lies outside
			// Minimum..Maximum. Minimum keeps its designer default.
			this.progressBar1.Maximum = iMaxValues;
			this.progressBar1.Value = iCurrentValue;
			this.progressBar1.Step = 1;
			// A type of 1 selects "info9"; every other value selects "info10".
			if (itype == 1)
				this.Text = rm.GetString("info9");
			else
				this.Text = rm.GetString("info10");
		}

		public void stepProgress()
		{
			// Advances by the Step of 1 set in initProgress.
			this.progressBar1.PerformStep();
		}

	}
}
