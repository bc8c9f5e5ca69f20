/*
 * A dialog lets the user choose which parts of a configuration to print, and stores the choice as
 * boolean flags on the ConnectCfg passed to its constructor. The Print handler copies each check
 * box into its flag, then sets DialogResult to OK, which closes the modal dialog. Cancel closes it
 * through the Cancel button's own DialogResult, so a caller should read the flags only after an OK
 * result.
 */
namespace DLM600
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;

	// Dialog for selecting printable items on a printer
	public class selectPrintDLM600Dlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bPrint;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.CheckBox checkLogPrint;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkClientPrint;
		private System.Windows.Forms.CheckBox cbOverig;
		/// <summary>
		/// This is the object passed to the constructor; bPrint_Click writes its flags.
		/// </summary>
		private Misc.ConnectCfg cfg;
		private System.Windows.Forms.CheckBox cbSpeech;
		private System.Windows.Forms.CheckBox cbInputs;
		private System.Windows.Forms.CheckBox cbDailer;
		private System.ComponentModel.Container components;
		#region(construc)

	
		/// <summary>
		/// thisRm is not kept. The choices are written into the passed ConnectCfg for the caller to
		/// read after OK. Every box starts checked, so by default everything prints.
		/// </summary>
		public selectPrintDLM600Dlg( ResourceManager thisRm, Misc.ConnectCfg thisConnectCfg)
		{
			InitializeComponent();
            cfg = thisConnectCfg;

		}
		#endregion


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					// Because this runs in finally, base disposal still happens if disposing
					// components throws.
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager
				resources = new System.ComponentModel.ComponentResourceManager( 
				typeof( selectPrintDLM600Dlg));
			this.bPrint = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.checkLogPrint = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkClientPrint = new System.Windows.Forms.CheckBox();
			this.cbOverig = new System.Windows.Forms.CheckBox();
			this.cbSpeech = new System.Windows.Forms.CheckBox();
			this.cbInputs = new System.Windows.Forms.CheckBox();
			this.cbDailer = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// bPrint
			// 
			resources.ApplyResources(this.bPrint, "bPrint");
			this.bPrint.Name = "bPrint";
			this.bPrint.UseVisualStyleBackColor = true;
			this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.bCancel, "bCancel");
			this.bCancel.Name = "bCancel";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// checkLogPrint
			// 
			resources.ApplyResources(this.checkLogPrint, "checkLogPrint");
			this.checkLogPrint.Checked = true;
			this.checkLogPrint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkLogPrint.Name = "checkLogPrint";
			this.checkLogPrint.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// checkClientPrint
			// 
			resources.ApplyResources(this.checkClientPrint, "checkClientPrint");
			this.checkClientPrint.Checked = true;
			this.checkClientPrint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkClientPrint.Name = "checkClientPrint";
			this.checkClientPrint.UseVisualStyleBackColor = true;
			// 
			// cbOverig
			// 
			resources.ApplyResources(this.cbOverig, "cbOverig");
			this.cbOverig.Checked = true;
			this.cbOverig.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbOverig.Name = "cbOverig";
			this.cbOverig.UseVisualStyleBackColor = true;
			// 
			// cbSpeech
			// 
			resources.ApplyResources(this.cbSpeech, "cbSpeech");
			this.cbSpeech.Checked = true;
			this.cbSpeech.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSpeech.Name = "cbSpeech";
			this.cbSpeech.UseVisualStyleBackColor = true;
			// 
			// cbInputs
			// 
			resources.ApplyResources(this.cbInputs, "cbInputs");
			this.cbInputs.Checked = true;
			this.cbInputs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbInputs.Name = "cbInputs";
			this.cbInputs.UseVisualStyleBackColor = true;
			// 
			// cbDailer
			// 
			resources.ApplyResources(this.cbDailer, "cbDailer");
			this.cbDailer.Checked = true;
			this.cbDailer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDailer.Name = "cbDailer";
			this.cbDailer.UseVisualStyleBackColor = true;
			// 
			// selectPrintDLM600Dlg
			// 
			this.AcceptButton = this.bPrint;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.Controls.Add(this.cbDailer);
			this.Controls.Add(this.cbOverig);
			this.Controls.Add(this.checkClientPrint);
			this.Controls.Add(this.cbInputs);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbSpeech);
			this.Controls.Add(this.checkLogPrint);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bPrint);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "selectPrintDLM600Dlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Flags are written only on Print, so Cancel leaves cfg unchanged.
		/// </summary>
		private void bPrint_Click(object sender, System.EventArgs e)
		{
			if (checkLogPrint.Checked == true)
				cfg.bPrintLog = true;
			else
				cfg.bPrintLog = false;

			if (checkClientPrint.Checked == true)
				cfg.bPrintClient = true;
			else
				cfg.bPrintClient = false;

			// One box controls both the PSTN and the IP dialer flags.
			if (cbDailer.Checked == true)
			{
				cfg.bPrintPSTNDailers = true;
				cfg.bPrintIPDailers = true;
			}
			else
			{
				cfg.bPrintPSTNDailers = false;
				cfg.bPrintIPDailers = false;
			}

			if (cbInputs.Checked == true)
				cfg.bPrintInputs = true;
			else
				cfg.bPrintInputs = false;

			// The speech box drives bPrintOutputs.
			if (cbSpeech.Checked == true)
				cfg.bPrintOutputs = true;
			else
				cfg.bPrintOutputs = false;

			// This box sets bPrintSystem.
			if (cbOverig.Checked == true)
				cfg.bPrintSystem = true;
			else
				cfg.bPrintSystem = false;

			// bPrint has no DialogResult of its own, unlike bCancel, so without this line the
			// dialog would stay open after Print.
			this.DialogResult = DialogResult.OK;
		}
	}
}
