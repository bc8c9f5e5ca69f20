/*
 * Shows a wait dialog during connection setup, with its text picked from the resource manager by
 * connection kind. Cancelling asks the parent form given at construction, or else the owner, to
 * disconnect through IPanelLink, and then closes the dialog.
 */
namespace Misc
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;

	public class ConnectingDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lbWaitTxt;
		private System.ComponentModel.Container components;
		private Form parentForm;

		/// <summary>
		/// Passes a null parent, so cancelling falls back to Owner.
		/// </summary>
		public ConnectingDlg(byte uchConnection, ResourceManager rm) : this(uchConnection, rm, null)
		{
		}

		public ConnectingDlg(byte uchConnection, ResourceManager rm, Form parent)
		{
			parentForm = parent;
			InitializeComponent();

			// Zero selects info1, and every other value selects info2.
			if (uchConnection == 0)
				lbWaitTxt.Text = rm.GetString("info1");
			else
				lbWaitTxt.Text = rm.GetString("info2");

		}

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
				typeof( ConnectingDlg));
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbWaitTxt = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lbWaitTxt
			// 
			resources.ApplyResources(this.lbWaitTxt, "lbWaitTxt");
			this.lbWaitTxt.Name = "lbWaitTxt";
			// 
			// ConnectingDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ControlBox = false;
			this.Controls.Add(this.lbWaitTxt);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectingDlg";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The connection is closed through the programmer's window (the one given, else the
		/// owner) before this dialog closes.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			((IPanelLink)(parentForm ?? Owner)).disconnect_from_panel();
			// This button is the form's CancelButton, so pressing Esc runs the same disconnect.
			// The cast throws if neither form implements IPanelLink.
			this.Close();
		}

		public void activateWindow() 
		{
		}

		public void setStatusTxt( String str)
		{
			// Replaces the wait text set in the constructor.
			lbWaitTxt.Text = str;
		}
	}

	/// <summary>
	/// A programmer window whose connection the connecting dialog can cancel.
	/// </summary>
	public interface IPanelLink
	{
		void disconnect_from_panel();
	}
}
