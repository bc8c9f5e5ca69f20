/*
 * A modal form with check boxes for five print sections and start and end spinners for four number
 * ranges, which stores the caller's ConnectCfg before building its controls. Print is the
 * AcceptButton, so Enter triggers it too, and its handler copies every box and spinner into that
 * config and returns OK. Cancel is the CancelButton, so Escape closes the form with Cancel and
 * writes nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Misc
{
	/// <summary>
	/// Modal dialog that copies the chosen print sections and number ranges into the ConnectCfg
	/// passed to the constructor.
	/// </summary>
	public class selectPrintMLDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bPrint;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.CheckBox checkLogPrint;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkProgPrint;
		private System.Windows.Forms.CheckBox checkClientPrint;
		private System.Windows.Forms.CheckBox checkCodes;
		private System.Windows.Forms.NumericUpDown numLogStart;
		private System.Windows.Forms.NumericUpDown numLogEnd;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Set once by the constructor and written only by bPrint_Click; nothing in this form reads
		/// it.
		/// </summary>
		private ConnectCfg cfg;
		private System.Windows.Forms.NumericUpDown numUserStart;
		private System.Windows.Forms.NumericUpDown numUserEnd;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numInputStart;
		private System.Windows.Forms.NumericUpDown numInputEnd;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox cbKNX;
		private System.Windows.Forms.NumericUpDown numKNXstart;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numKNXend;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The controls start from designer defaults rather than from cfg, so each opening shows
		/// every section checked except the KNX one, with the full ranges selected.
		/// </summary>
		public selectPrintMLDlg( ResourceManager thisRm, ConnectCfg thisConnectCfg )
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			cfg = thisConnectCfg;
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		private void DisposeComponents() 
		{
			// InitializeComponent never assigns components, so it stays null and this guard skips
			// the call.
			if (components != null) 
			{
				components.Dispose();
			}
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(selectPrintMLDlg));
			this.bPrint = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.checkLogPrint = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkProgPrint = new System.Windows.Forms.CheckBox();
			this.checkClientPrint = new System.Windows.Forms.CheckBox();
			this.checkCodes = new System.Windows.Forms.CheckBox();
			this.numLogStart = new System.Windows.Forms.NumericUpDown();
			this.numLogEnd = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numUserStart = new System.Windows.Forms.NumericUpDown();
			this.numUserEnd = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numInputStart = new System.Windows.Forms.NumericUpDown();
			this.numInputEnd = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cbKNX = new System.Windows.Forms.CheckBox();
			this.numKNXstart = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numKNXend = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numLogStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLogEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUserStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUserEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInputStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInputEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numKNXstart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numKNXend)).BeginInit();
			this.SuspendLayout();
			// 
			// bPrint
			// 
			this.bPrint.AccessibleDescription = null;
			this.bPrint.AccessibleName = null;
			resources.ApplyResources(this.bPrint, "bPrint");
			this.bPrint.BackgroundImage = null;
			this.bPrint.Font = null;
			this.bPrint.Name = "bPrint";
			this.bPrint.UseVisualStyleBackColor = true;
			this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
			// 
			// bCancel
			// 
			this.bCancel.AccessibleDescription = null;
			this.bCancel.AccessibleName = null;
			resources.ApplyResources(this.bCancel, "bCancel");
			this.bCancel.BackgroundImage = null;
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Font = null;
			this.bCancel.Name = "bCancel";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// checkLogPrint
			// 
			this.checkLogPrint.AccessibleDescription = null;
			this.checkLogPrint.AccessibleName = null;
			resources.ApplyResources(this.checkLogPrint, "checkLogPrint");
			this.checkLogPrint.BackgroundImage = null;
			this.checkLogPrint.Checked = true;
			this.checkLogPrint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkLogPrint.Font = null;
			this.checkLogPrint.Name = "checkLogPrint";
			this.checkLogPrint.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// checkProgPrint
			// 
			this.checkProgPrint.AccessibleDescription = null;
			this.checkProgPrint.AccessibleName = null;
			resources.ApplyResources(this.checkProgPrint, "checkProgPrint");
			this.checkProgPrint.BackgroundImage = null;
			this.checkProgPrint.Checked = true;
			this.checkProgPrint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkProgPrint.Font = null;
			this.checkProgPrint.Name = "checkProgPrint";
			this.checkProgPrint.UseVisualStyleBackColor = true;
			// 
			// checkClientPrint
			// 
			this.checkClientPrint.AccessibleDescription = null;
			this.checkClientPrint.AccessibleName = null;
			resources.ApplyResources(this.checkClientPrint, "checkClientPrint");
			this.checkClientPrint.BackgroundImage = null;
			this.checkClientPrint.Checked = true;
			this.checkClientPrint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkClientPrint.Font = null;
			this.checkClientPrint.Name = "checkClientPrint";
			this.checkClientPrint.UseVisualStyleBackColor = true;
			// 
			// checkCodes
			// 
			this.checkCodes.AccessibleDescription = null;
			this.checkCodes.AccessibleName = null;
			resources.ApplyResources(this.checkCodes, "checkCodes");
			this.checkCodes.BackgroundImage = null;
			this.checkCodes.Checked = true;
			this.checkCodes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkCodes.Font = null;
			this.checkCodes.Name = "checkCodes";
			this.checkCodes.UseVisualStyleBackColor = true;
			// 
			// numLogStart
			// 
			this.numLogStart.AccessibleDescription = null;
			this.numLogStart.AccessibleName = null;
			resources.ApplyResources(this.numLogStart, "numLogStart");
			this.numLogStart.Font = null;
			this.numLogStart.Maximum = new System.Decimal(new int[] {
																		250,
																		0,
																		0,
																		0});
			this.numLogStart.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.numLogStart.Name = "numLogStart";
			this.numLogStart.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			// 
			// numLogEnd
			// 
			this.numLogEnd.AccessibleDescription = null;
			this.numLogEnd.AccessibleName = null;
			resources.ApplyResources(this.numLogEnd, "numLogEnd");
			this.numLogEnd.Font = null;
			this.numLogEnd.Maximum = new System.Decimal(new int[] {
																	  250,
																	  0,
																	  0,
																	  0});
			this.numLogEnd.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.numLogEnd.Name = "numLogEnd";
			this.numLogEnd.Value = new System.Decimal(new int[] {
																	250,
																	0,
																	0,
																	0});
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// numUserStart
			// 
			this.numUserStart.AccessibleDescription = null;
			this.numUserStart.AccessibleName = null;
			resources.ApplyResources(this.numUserStart, "numUserStart");
			this.numUserStart.Font = null;
			this.numUserStart.Maximum = new System.Decimal(new int[] {
																		90,
																		0,
																		0,
																		0});
			this.numUserStart.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.numUserStart.Name = "numUserStart";
			this.numUserStart.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			// 
			// numUserEnd
			// 
			this.numUserEnd.AccessibleDescription = null;
			this.numUserEnd.AccessibleName = null;
			resources.ApplyResources(this.numUserEnd, "numUserEnd");
			this.numUserEnd.Font = null;
			this.numUserEnd.Maximum = new System.Decimal(new int[] {
																	   90,
																	   0,
																	   0,
																	   0});
			this.numUserEnd.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.numUserEnd.Name = "numUserEnd";
			this.numUserEnd.Value = new System.Decimal(new int[] {
																	 90,
																	 0,
																	 0,
																	 0});
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// numInputStart
			// 
			this.numInputStart.AccessibleDescription = null;
			this.numInputStart.AccessibleName = null;
			resources.ApplyResources(this.numInputStart, "numInputStart");
			this.numInputStart.Font = null;
			this.numInputStart.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.numInputStart.Name = "numInputStart";
			this.numInputStart.Value = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			// 
			// numInputEnd
			// 
			this.numInputEnd.AccessibleDescription = null;
			this.numInputEnd.AccessibleName = null;
			resources.ApplyResources(this.numInputEnd, "numInputEnd");
			this.numInputEnd.Font = null;
			this.numInputEnd.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.numInputEnd.Name = "numInputEnd";
			this.numInputEnd.Value = new System.Decimal(new int[] {
																	  100,
																	  0,
																	  0,
																	  0});
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// cbKNX
			// 
			this.cbKNX.AccessibleDescription = null;
			this.cbKNX.AccessibleName = null;
			resources.ApplyResources(this.cbKNX, "cbKNX");
			this.cbKNX.BackgroundImage = null;
			this.cbKNX.Font = null;
			this.cbKNX.Name = "cbKNX";
			this.cbKNX.UseVisualStyleBackColor = true;
			// 
			// numKNXstart
			// 
			this.numKNXstart.AccessibleDescription = null;
			this.numKNXstart.AccessibleName = null;
			resources.ApplyResources(this.numKNXstart, "numKNXstart");
			this.numKNXstart.Font = null;
			this.numKNXstart.Maximum = new System.Decimal(new int[] {
																		50,
																		0,
																		0,
																		0});
			this.numKNXstart.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.numKNXstart.Name = "numKNXstart";
			this.numKNXstart.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// numKNXend
			// 
			this.numKNXend.AccessibleDescription = null;
			this.numKNXend.AccessibleName = null;
			resources.ApplyResources(this.numKNXend, "numKNXend");
			this.numKNXend.Font = null;
			this.numKNXend.Maximum = new System.Decimal(new int[] {
																	  50,
																	  0,
																	  0,
																	  0});
			this.numKNXend.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.numKNXend.Name = "numKNXend";
			this.numKNXend.Value = new System.Decimal(new int[] {
																	50,
																	0,
																	0,
																	0});
			// 
			// selectPrintMLDlg
			// 
			this.AcceptButton = this.bPrint;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.bCancel;
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numInputEnd);
			this.Controls.Add(this.numInputStart);
			this.Controls.Add(this.numUserEnd);
			this.Controls.Add(this.numUserStart);
			this.Controls.Add(this.numKNXend);
			this.Controls.Add(this.numLogEnd);
			this.Controls.Add(this.numKNXstart);
			this.Controls.Add(this.numLogStart);
			this.Controls.Add(this.checkCodes);
			this.Controls.Add(this.checkClientPrint);
			this.Controls.Add(this.checkProgPrint);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbKNX);
			this.Controls.Add(this.checkLogPrint);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bPrint);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "selectPrintMLDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.numLogStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLogEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUserStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUserEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInputStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInputEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numKNXstart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numKNXend)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Formlerevents

		/// <summary>
		/// Only this handler writes to cfg, so every flag and range is overwritten on Print, while
		/// Cancel closes the dialog and leaves cfg as it was.
		/// </summary>
		private void bPrint_Click(object sender, System.EventArgs e) {

			// Each check box feeds exactly one bool in cfg, and all five are written whether
			// checked or not, so a cleared box sets its flag to false.
			if( checkLogPrint.Checked == true ) {
				cfg.bLogPrint = true;
			} 
			else {
				cfg.bLogPrint = false;
			}

			if( checkProgPrint.Checked == true ) {
				cfg.bProgPrint = true;
			} 
			else {
				cfg.bProgPrint = false;
			}

			if( checkClientPrint.Checked == true ) {
				cfg.bClientPrint = true;
			} 
			else {
				cfg.bClientPrint = false;
			}

			if( checkCodes.Checked == true ) {
				cfg.bCodesPrint = true;
			} 
			else {
				cfg.bCodesPrint = false;
			}

			if( cbKNX.Checked == true ) {
				cfg.bKNXPrint = true;
			} 
			else {
				cfg.bKNXPrint = false;
			}

			decimal dTmp;

			dTmp = numUserStart.Value;
			// The controls allow no decimal places and have a minimum of 1, so Convert.ToInt16
			// receives whole numbers, for example 90 becomes 90.
			cfg.iUserPrintStart =  Convert.ToInt16( dTmp );
			dTmp = numUserEnd.Value;
			cfg.iUserPrintEnd =  Convert.ToInt16( dTmp );

			// The input spinners set only a minimum of 1 here; their default end value is 100.
			dTmp = numInputStart.Value;
			cfg.iInputPrintStart =  Convert.ToInt16( dTmp );
			dTmp = numInputEnd.Value;
			cfg.iInputPrintEnd =  Convert.ToInt16( dTmp );

			// With the log spinners left at their defaults, iLogPrintStart becomes 1 and
			// iLogPrintEnd becomes 250, the full range the spinners allow.
			dTmp = numLogStart.Value;
			cfg.iLogPrintStart =  Convert.ToInt16( dTmp );
			dTmp = numLogEnd.Value;
			cfg.iLogPrintEnd =  Convert.ToInt16( dTmp );

			// The KNX range is written even when cbKNX is unchecked, so cfg always holds both
			// numbers.
			dTmp = numKNXstart.Value;
			cfg.iKNXOutputPrintStart =  Convert.ToInt16( dTmp );
			dTmp = numKNXend.Value;
			cfg.iKNXOutputPrintEnd =  Convert.ToInt16( dTmp );

			// Setting DialogResult closes the modal dialog and makes ShowDialog return OK, which
			// tells the caller that cfg now holds the new choices.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}


		#endregion

		/// <summary>
		/// When disposing is false, only the base class is disposed, because the managed designer
		/// components are disposed only on an explicit Dispose call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				try {
					// The finally block makes sure base.Dispose still runs if disposing the
					// designer components throws.
					DisposeComponents();
				} finally {
				  base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( disposing );
			}

			return;
		}
	}
}
