/*
 * Shows client records from a Jet database file in a read-only grid and lets the user add, edit,
 * remove, search and pick one. Loading the form first sets a database password on a file that
 * opens without one, after copying it to a ".bak1" file. It then reopens the file with that
 * password and adds any missing columns, after copying it to a ".bak" file. Every query filters
 * rows by the device-type numbers that dlgType maps to, and all handlers share one connection that
 * each opens and closes around its own commands. Picking a row copies its cells into the caller's
 * ClientVals and ends the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Data.OleDb;
using System.Data;


namespace Clients
{
	/// <summary>
	/// The caller passes in the ClientVals to fill and reads it back after ShowDialog returns OK.
	/// Grid column positions 0 to 16 are used throughout as fixed indexes into the CLIENTS table,
	/// so they must match the table's column order.
	/// </summary>
	public class ClientsDlg : System.Windows.Forms.Form
	{
    private ToolStrip toolStrip;
    private ToolStripButton toolStripButtonNew;
    private ToolStripButton toolStripButtonSelect;
    private ToolStripButton toolStripButtonEdit;
    private ToolStripButton toolStripButtonRemove;
    private DataGridView dataGridView;
    private ToolStripSeparator toolStripSeparator;
    private ToolStripLabel toolStripLabelSearchIn;
    /// <summary>
    /// The selected index picks the searched column in toolStripButtonSearch_Click: 0 CLIENT, 1
    /// CONTACT, 2 PLACE, 3 REMARK.
    /// </summary>
    private ToolStripComboBox toolStripComboBoxSerach;
    private ToolStripButton toolStripButtonSearch;
    /// <summary>
    /// The keyword is matched anywhere inside the chosen column, because the search wraps it in "%"
    /// on both sides.
    /// </summary>
    private ToolStripTextBox toolStripTextBoxKeyword;
    /// <summary>
    /// This object belongs to the caller and is overwritten field by field when a row is picked, so
    /// it must not be null if selection can happen.
    /// </summary>
    private ClientVals selectClient;
    /// <summary>
    /// Besides opening the database, this path is the base for both backup file names, which are
    /// cut at its last '.'. It therefore needs a dot, or Substring receives -1 and throws.
    /// </summary>
    private string strDbPath;
    /// <summary>
    /// Chooses the device-type filter for every SELECT and the device type stored with a new
    /// client, through the same mapping repeated in each handler.
    /// </summary>
    private DialogType dlgType;
    /// <summary>
    /// Only passed on to EditClientDlg.
    /// </summary>
    private Misc.Settings cfg;
    /// <summary>
    /// Looks up message texts and column headers in the UI culture chosen by the constructor.
    /// </summary>
    private ResourceManager rm;
    /// <summary>
    /// Passed unchanged to each EditClientDlg.
    /// </summary>
    private int iLiteMode;
    /// <summary>
    /// Designer container, released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Initializes a new instance of the ClientsDlg class.
    /// </summary>
    public ClientsDlg(Misc.Settings myCfg, string strThisDbPath, int iLanguange, DialogType thisDlgType, ClientVals thisSelectClient, int iMyLiteMode)
    {
      //
      // The InitializeComponent() call is required for Windows Forms designer support.
      //
      bool bInitOk = false;
      // The UI culture is set before InitializeComponent so that ApplyResources and rm both find
      // resources for it. For example, iLanguange 3 selects "pl" and 1 selects the invariant
      // culture. Any value outside 1 to 4, such as 0 or 7, falls back to "en".
      try
      {
        // set language
        if (iLanguange == 1)
          Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("");
        else if (iLanguange == 2)
          Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("da");
        else if (iLanguange == 3)
          Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl");
        else if (iLanguange == 4)
          Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it");
        else //fallback on english 
          Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");

        // This must come before the combo box index is set, because the four search items are only
        // added inside InitializeComponent.
        InitializeComponent();
        cfg = myCfg;

        // The lookups use the thread UI culture set above and fall back to the neutral resources
        // when a culture has no entry.
        rm = new ResourceManager("Clients.ClientsRes", Assembly.GetExecutingAssembly());

        // Index 0 is valid only because InitializeComponent added four items, and it makes CLIENT
        // the default search column.
        this.toolStripComboBoxSerach.SelectedIndex = 0;
        strDbPath = strThisDbPath;
        dlgType = thisDlgType;
        selectClient = thisSelectClient;
        iLiteMode = iMyLiteMode;
        bInitOk = true;
      }
      finally
      {
        // If any step above throws, bInitOk is still false, so the partly built form is disposed
        // before the exception reaches the caller.
        if (!bInitOk)
          base.Dispose(true);
      }
    }


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientsDlg));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSelect = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabelSearchIn = new System.Windows.Forms.ToolStripLabel();
      this.toolStripComboBoxSerach = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripTextBoxKeyword = new System.Windows.Forms.ToolStripTextBox();
      this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
      this.dataGridView = new System.Windows.Forms.DataGridView();
      this.toolStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonSelect,
            this.toolStripButtonEdit,
            this.toolStripButtonRemove,
            this.toolStripSeparator,
            this.toolStripLabelSearchIn,
            this.toolStripComboBoxSerach,
            this.toolStripTextBoxKeyword,
            this.toolStripButtonSearch});
      resources.ApplyResources(this.toolStrip, "toolStrip");
      this.toolStrip.Name = "toolStrip";
      // 
      // toolStripButtonNew
      // 
      this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      resources.ApplyResources(this.toolStripButtonNew, "toolStripButtonNew");
      this.toolStripButtonNew.Name = "toolStripButtonNew";
      this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
      // 
      // toolStripButtonSelect
      // 
      this.toolStripButtonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      resources.ApplyResources(this.toolStripButtonSelect, "toolStripButtonSelect");
      this.toolStripButtonSelect.Name = "toolStripButtonSelect";
      this.toolStripButtonSelect.Click += new System.EventHandler(this.toolStripButtonSelect_Click);
      // 
      // toolStripButtonEdit
      // 
      this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      resources.ApplyResources(this.toolStripButtonEdit, "toolStripButtonEdit");
      this.toolStripButtonEdit.Name = "toolStripButtonEdit";
      this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
      // 
      // toolStripButtonRemove
      // 
      this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
      this.toolStripButtonRemove.Name = "toolStripButtonRemove";
      this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
      // 
      // toolStripSeparator
      // 
      this.toolStripSeparator.Name = "toolStripSeparator";
      resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
      // 
      // toolStripLabelSearchIn
      // 
      this.toolStripLabelSearchIn.Name = "toolStripLabelSearchIn";
      resources.ApplyResources(this.toolStripLabelSearchIn, "toolStripLabelSearchIn");
      // 
      // toolStripComboBoxSerach
      // 
      this.toolStripComboBoxSerach.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("toolStripComboBoxSerach.AutoCompleteCustomSource"),
            resources.GetString("toolStripComboBoxSerach.AutoCompleteCustomSource1"),
            resources.GetString("toolStripComboBoxSerach.AutoCompleteCustomSource2"),
            resources.GetString("toolStripComboBoxSerach.AutoCompleteCustomSource3")});
      this.toolStripComboBoxSerach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toolStripComboBoxSerach.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxSerach.Items"),
            resources.GetString("toolStripComboBoxSerach.Items1"),
            resources.GetString("toolStripComboBoxSerach.Items2"),
            resources.GetString("toolStripComboBoxSerach.Items3")});
      this.toolStripComboBoxSerach.Name = "toolStripComboBoxSerach";
      resources.ApplyResources(this.toolStripComboBoxSerach, "toolStripComboBoxSerach");
      // 
      // toolStripTextBoxKeyword
      // 
      resources.ApplyResources(this.toolStripTextBoxKeyword, "toolStripTextBoxKeyword");
      // Mono sizes a tool strip text box by its text, so the width is held by the hosted box.
      this.toolStripTextBoxKeyword.TextBox.MinimumSize = this.toolStripTextBoxKeyword.Size;
      this.toolStripTextBoxKeyword.Name = "toolStripTextBoxKeyword";
      // 
      // toolStripButtonSearch
      // 
      this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      resources.ApplyResources(this.toolStripButtonSearch, "toolStripButtonSearch");
      this.toolStripButtonSearch.Name = "toolStripButtonSearch";
      this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
      // 
      // dataGridView
      // 
      this.dataGridView.AllowUserToAddRows = false;
      this.dataGridView.AllowUserToDeleteRows = false;
      this.dataGridView.AllowUserToResizeRows = false;
      this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources(this.dataGridView, "dataGridView");
      this.dataGridView.MultiSelect = false;
      this.dataGridView.Name = "dataGridView";
      this.dataGridView.ReadOnly = true;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.dataGridView.RowHeadersVisible = false;
      this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
      // 
      // ClientsDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dataGridView);
      this.Controls.Add(this.toolStrip);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MinimizeBox = false;
      this.Name = "ClientsDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.ClientsDlg_Load);
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

		/// <summary>
		/// One connection shared by every handler. Load replaces it up to three times and leaves
		/// the password connection string in place. Later handlers only call Open and Close on it,
		/// so it stays closed between user actions.
		/// </summary>
		private OleDbConnection dataBaseConn;

    /// <summary>
    /// OleDb binds "?" placeholders by position and ignores parameter names. The order of
    /// addParameter calls must therefore follow the order of "?" in the SQL text.
    /// </summary>
    private static void addParameter(OleDbCommand cmd, object value)
    {
      // A null value is stored as an empty string. For example, a null strClientRemark becomes ""
      // in the REMARK column.
      cmd.Parameters.AddWithValue("?", value ?? "");
    }

    /// <summary>
    /// The steps run in a fixed order. First comes the password check on an unprotected file, then
    /// the open with the password. After that the layout check and upgrade run, and finally the
    /// filtered fill of the grid. Each later step depends on the connection left by the one before
    /// it.
    /// </summary>
    private void ClientsDlg_Load(object sender, System.EventArgs e)
    {
      String strConn, strBakName, newPassword;
      OleDbCommand oleDbfillCmd;
      
      // Create a connection string and temporarily open the database.
      strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDbPath + ";Mode=Share Exclusive";
      // Any error here is swallowed. A file that refuses a password-less open simply leaves the
      // connection unopened, and the password step below is skipped.
      try
      {
        dataBaseConn = new OleDbConnection(strConn);
        dataBaseConn.Open();
      }
      catch (Exception) { }

      // If the database opens without a password, set the password
      if (dataBaseConn.State == ConnectionState.Open)
      {
        //close connection
        dataBaseConn.Close();
        
        // make a backup file first
        strBakName = strDbPath.Substring(0, strDbPath.LastIndexOf('.'));
        // For example, "C:\data\clients.mdb" gives "C:\data\clients.bak1". Passing true to
        // File.Copy replaces an earlier copy with the same name.
        strBakName = strBakName + ".bak1"; 
        // The connection was closed first so that the file is not held open while it is copied.
        System.IO.File.Copy(strDbPath, strBakName, true);

        // reopen connection
        strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDbPath + ";Mode=Share Exclusive";
        // A fresh connection is opened in exclusive mode, as Jet requires for changing a database
        // password.
        dataBaseConn = new OleDbConnection(strConn);
        dataBaseConn.Open();
        // The new password comes first and the old one second. NULL is given as the old one
        // because this file just opened without a password.
        newPassword = "ALTER DATABASE PASSWORD DB_PASSWORD_PLACEHOLDER NULL";
        OleDbCommand oleDbPassword = new OleDbCommand(newPassword, dataBaseConn);
        oleDbPassword.ExecuteNonQuery();

        //close connection
        dataBaseConn.Close();
      }


      // Create a connection string and open the database.
      strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+strDbPath +";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
      // This connection string, with the password, remains on dataBaseConn for every later Open in
      // this dialog.
      try
      {
        dataBaseConn = new OleDbConnection(strConn);
        dataBaseConn.Open();
      }

      // if new password not working 
      catch (Exception)
      {
        // The password connection failed, so the dialog stays open with an empty grid and its
        // tool bar disabled, since every database action would fail the same way.
        MessageBox.Show(rm.GetString("warningClnt67"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        toolStrip.Enabled = false;
        return;
      }

      // check if structure is not updated
      DataSet myTestDataSet = new DataSet();
      // The whole table is read only to look at its column names.
      oleDbfillCmd = new OleDbCommand("SELECT * FROM CLIENTS", dataBaseConn);
      OleDbDataAdapter oleDbAdapterTest = new OleDbDataAdapter(oleDbfillCmd);
      // Fill opens and closes a closed connection on its own, but here the connection is already
      // open, so it stays open for the checks below.
      oleDbAdapterTest.Fill(myTestDataSet);
      // If it is not, update it
      if (!myTestDataSet.Tables[0].Columns.Contains("REM_IP_PORT"))
      {
        //close connection
        dataBaseConn.Close();
        // The connection is closed before the copy below so that the file is not held open while
        // it is copied.
        myTestDataSet.Clear();

        // make a backup file first
        strBakName = strDbPath.Substring(0, strDbPath.LastIndexOf('.'));
        // ".bak" is a different name from the ".bak1" password backup, so this copy does not
        // overwrite that one.
        strBakName = strBakName + ".bak"; 
        System.IO.File.Copy(strDbPath, strBakName, true);

        // reopen connection
        dataBaseConn.Open();
        // The oldest layout lacks REM_IP_PORT, so it gets three changes in this order: the new
        // REM_IP_PORT column, a MEMO type for REMARK, and the IP_KEY column.
        OleDbCommand oleDbAlter1 = new OleDbCommand("ALTER TABLE CLIENTS ADD COLUMN REM_IP_PORT TEXT(25)", dataBaseConn);
        oleDbAlter1.ExecuteNonQuery();
        // REMARK is changed to MEMO, so it can hold longer remarks than a fixed-length text
        // column.
        OleDbCommand oleDbAlter2 = new OleDbCommand("ALTER TABLE CLIENTS ALTER COLUMN REMARK MEMO", dataBaseConn);
        oleDbAlter2.ExecuteNonQuery();
        // The command variable is reused here, and it is replaced before the final fill below.
        oleDbfillCmd = new OleDbCommand("ALTER TABLE CLIENTS ADD COLUMN IP_KEY TEXT(32)", dataBaseConn);
        oleDbfillCmd.ExecuteNonQuery();
      }
      // there was an older intermediate version 
      else if (!myTestDataSet.Tables[0].Columns.Contains("IP_KEY"))
      {
        //close connection
        dataBaseConn.Close();
        // This branch handles a layout that already has REM_IP_PORT but not IP_KEY, so only IP_KEY
        // is added after the backup.
        myTestDataSet.Clear();

        // make a backup file first
        strBakName = strDbPath.Substring(0, strDbPath.LastIndexOf('.'));
        strBakName = strBakName + ".bak"; 
        System.IO.File.Copy(strDbPath, strBakName, true);

        // reopen connection
        dataBaseConn.Open();
        // IP_KEY is added as TEXT(32), the same as in the branch above, so both upgrade paths end
        // with the same layout.
        oleDbfillCmd = new OleDbCommand("ALTER TABLE CLIENTS ADD COLUMN IP_KEY TEXT(32)", dataBaseConn);
        oleDbfillCmd.ExecuteNonQuery();
      }
      // The test adapter and data set are only used for the column check and are disposed before
      // the real fill.
      oleDbAdapterTest.Dispose();
      myTestDataSet.Dispose();

      // Create a dataAdapter to fill a dataSet and the view.
      switch (dlgType)
      {
        // AB and AH share one filter covering device types 0 and 1. ML, DL600, XL and DLM600 map
        // to 2, 3, 4 and 5, and any other dialog type shows all rows. The same mapping is repeated
        // in New, Remove, Edit and Search, so a new type must be added to every copy.
        case DialogType.AB:
        case DialogType.AH:
          oleDbfillCmd = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 0 OR DeveiceType = 1", dataBaseConn);
          break;
        case DialogType.ML:
          oleDbfillCmd = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 2", dataBaseConn);
          break;
        case DialogType.DL600:
          oleDbfillCmd = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 3", dataBaseConn);
          break;
        case DialogType.XL:
          oleDbfillCmd = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 4", dataBaseConn);
          break;
        case DialogType.DLM600:
          oleDbfillCmd = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 5", dataBaseConn);
          break;
        default:
          oleDbfillCmd = new OleDbCommand("SELECT * FROM CLIENTS", dataBaseConn);
          break;
      }
      OleDbDataAdapter oleDbAdapter = new OleDbDataAdapter(oleDbfillCmd);
      DataSet myDataSet = new DataSet();
      // The single SELECT fills Tables[0], which the grid binds to below.
      oleDbAdapter.Fill(myDataSet);
      // The connection is left closed here, and every handler relies on that before calling Open.
      dataBaseConn.Close();
      
      // Binding a new table makes the grid rebuild its columns with default headers and
      // visibility. This is why updateColums has to run after each assignment like this one.
      dataGridView.DataSource = myDataSet.Tables[0];

      // configure the dataGridView columns
      updateColums();
    }

    /// <summary>
    /// A blank record is edited in EditClientDlg and inserted only if the dialog returns OK. The
    /// grid is then reloaded with the same device filter.
    /// </summary>
    private void toolStripButtonNew_Click(object sender, System.EventArgs e)
    {
      ClientVals addClient = new ClientVals();

      // Every text field starts as an empty string, so the edit dialog opens blank and no null
      // reaches the database.
      addClient.strClientName = "";
      addClient.strClientContact = "";
      addClient.strClientAdres = "";
      addClient.strClientZipcode = "";
      addClient.strClientCity = "";
      addClient.strClientPhoneNbr = "";
      addClient.strClientDeviceNbr = "";
      addClient.strClientIPAddress = "";
      addClient.strClientInstallercode = "";
      addClient.strClientDownloadcode = "";
      addClient.iClientCallMethod = 0;
      addClient.strClientFilename = "";
      addClient.strClientRemark = "";
      addClient.strClientRemPort = "";
      addClient.strIpKey = "";

      // Default covers AB, AH and any other dialog type, so new clients from those dialogs get
      // device type 0, even though the AB/AH list shows types 0 and 1.
      switch (dlgType)
      {
        case DialogType.ML:
          addClient.iClientDeveiceType = 2;
          break;
        case DialogType.DL600:
          addClient.iClientDeveiceType = 3;
          break;
        case DialogType.XL:
          addClient.iClientDeveiceType = 4;
          break;
        case DialogType.DLM600:
          addClient.iClientDeveiceType = 5;
          break;
        default:
          addClient.iClientDeveiceType=0;
          break;
      }

      // The dialog writes into addClient, so it is disposed before the values are saved.
      EditClientDlg editClientDlg = new EditClientDlg(cfg, addClient, rm, iLiteMode);
      DialogResult result = editClientDlg.ShowDialog();
      editClientDlg.Dispose();
      // Comparing the text "OK" gives the same result as comparing with DialogResult.OK.
      if (result.ToString() == "OK")
      {
        // save data in  the database
        dataBaseConn.Open();
        // The sixteen columns are listed in the same order as the addParameter calls below.
        OleDbCommand oleDbInsert = new OleDbCommand(
            "INSERT INTO CLIENTS (CLIENT, CONTACT, ADDRESS, ZIPCODE, PLACE, PHONE, " +
            "ALPHA_PHONE, IP_ADDRESS, INST_CODE, DOWNL_CODE, CALLMETHOD, DeveiceType, FILE, REMARK, REM_IP_PORT, IP_KEY) VALUES (" +
            "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", dataBaseConn);
        addParameter(oleDbInsert, addClient.strClientName);
        addParameter(oleDbInsert, addClient.strClientContact);
        addParameter(oleDbInsert, addClient.strClientAdres);
        addParameter(oleDbInsert, addClient.strClientZipcode);
        addParameter(oleDbInsert, addClient.strClientCity);
        addParameter(oleDbInsert, addClient.strClientPhoneNbr);
        addParameter(oleDbInsert, addClient.strClientDeviceNbr);
        addParameter(oleDbInsert, addClient.strClientIPAddress);
        addParameter(oleDbInsert, addClient.strClientInstallercode);
        addParameter(oleDbInsert, addClient.strClientDownloadcode);
        addParameter(oleDbInsert, addClient.iClientCallMethod);
        // The device type chosen by the switch above is stored with the record, so the new client
        // appears in this dialog's filtered list.
        addParameter(oleDbInsert, addClient.iClientDeveiceType);
        addParameter(oleDbInsert, addClient.strClientFilename);
        addParameter(oleDbInsert, addClient.strClientRemark);
        addParameter(oleDbInsert, addClient.strClientRemPort);
        addParameter(oleDbInsert, addClient.strIpKey);
        
        DataSet myDataSet = new DataSet();
        // A failed insert closes the connection, so the next action can open it again.
        try { oleDbInsert.ExecuteNonQuery(); }
        catch (Exception) { dataBaseConn.Close(); throw; }

        // Create a dataAdapter to fill a dataSet and the view.
        switch (dlgType)
        {
          // The rows are reloaded with the dialog's filter, so the new client appears in the grid.
          case DialogType.AB:
          case DialogType.AH:
            oleDbInsert = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 0 OR DeveiceType = 1", dataBaseConn);
            break;
          case DialogType.ML:
            oleDbInsert = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 2", dataBaseConn);
            break;
          case DialogType.DL600:
            oleDbInsert = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 3", dataBaseConn);
            break;
          case DialogType.XL:
            oleDbInsert = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 4", dataBaseConn);
            break;
          case DialogType.DLM600:
            oleDbInsert = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 5", dataBaseConn);
            break;
          default:
            oleDbInsert = new OleDbCommand("SELECT * FROM CLIENTS", dataBaseConn);
            break;
        }
        OleDbDataAdapter oleDbAdapter = new OleDbDataAdapter(oleDbInsert);
        oleDbAdapter.Fill(myDataSet);
        dataBaseConn.Close();

        // The new binding resets the columns, so updateColums follows.
        dataGridView.DataSource = myDataSet.Tables[0];

        // configure the dataGridView columns
        updateColums();
      }
    }

    /// <summary>
    /// Deletes the current row's record by its ID after the user confirms. The grid is then
    /// reloaded with the same device filter.
    /// </summary>
    private void toolStripButtonRemove_Click(object sender, System.EventArgs e)
    {
      // The && skips the confirmation box entirely when the grid has no rows.
      if (dataGridView.RowCount != 0 && MessageBox.Show(this, rm.GetString("warningClnt15"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        dataBaseConn.Open();
        OleDbCommand oleDbUpdate = new OleDbCommand("DELETE FROM CLIENTS WHERE ID=?", dataBaseConn);
        // Cell 0 is the hidden ID column, and its value becomes the only parameter of the WHERE
        // clause.
        addParameter(oleDbUpdate, dataGridView.CurrentRow.Cells[0].Value);
        DataSet myDataSet = new DataSet();
        // The delete runs on the connection opened above, and the reload below uses that same open
        // connection.
        oleDbUpdate.ExecuteNonQuery();

        // Create a dataAdapter to fill a dataSet and the view.
        switch (dlgType)
        {
          case DialogType.AB:
          case DialogType.AH:
            oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 0 OR DeveiceType = 1", dataBaseConn);
            break;
          case DialogType.ML:
            oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 2", dataBaseConn);
            break;
          case DialogType.DL600:
            oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 3", dataBaseConn);
            break;
          case DialogType.XL:
            oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 4", dataBaseConn);
            break;
          case DialogType.DLM600:
            oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 5", dataBaseConn);
            break;
          default:
            oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS", dataBaseConn);
            break;
        }
        OleDbDataAdapter oleDbAdapter = new OleDbDataAdapter(oleDbUpdate);
        oleDbAdapter.Fill(myDataSet);
        dataBaseConn.Close();

        dataGridView.DataSource = myDataSet.Tables[0];

        // configure the dataGridView columns
        updateColums();
      }
    }

    /// <summary>
    /// Copies the current row into a ClientVals and lets EditClientDlg change it. On OK, it writes
    /// every field back by ID and reloads the grid.
    /// </summary>
    private void toolStripButtonEdit_Click(object sender, System.EventArgs e)
    {
      if (dataGridView.RowCount != 0)
      {
        // The ID is taken before the dialog opens and is converted to Int32 for the WHERE clause
        // at the end.
        String strGridId = dataGridView.CurrentRow.Cells[0].Value.ToString();
        ClientVals editClient = new ClientVals();
        // Cells 1 to 16 follow the table's column order, which is the same order as the INSERT
        // column list in toolStripButtonNew_Click.
        editClient.strClientName = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[1].Value.ToString();
        editClient.strClientContact = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[2].Value.ToString();
        editClient.strClientAdres = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[3].Value.ToString();
        editClient.strClientZipcode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[4].Value.ToString();
        editClient.strClientCity = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[5].Value.ToString();
        editClient.strClientPhoneNbr = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[6].Value.ToString();
        editClient.strClientDeviceNbr = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[7].Value.ToString();
        editClient.strClientIPAddress = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[8].Value.ToString();
        editClient.strClientInstallercode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[9].Value.ToString();
        editClient.strClientDownloadcode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[10].Value.ToString();
        // The cell text must be a whole number for Convert.ToInt16. For example, "2" gives 2, but
        // an empty cell gives "" and fails.
        editClient.iClientCallMethod = Convert.ToInt16(dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[11].Value.ToString());
        editClient.iClientDeveiceType = Convert.ToInt16(dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[12].Value.ToString());
        editClient.strClientFilename = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[13].Value.ToString();
        editClient.strClientRemark = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[14].Value.ToString();
        editClient.strClientRemPort = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[15].Value.ToString();
        editClient.strIpKey = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[16].Value.ToString();
       
        // The dialog edits editClient, and the UPDATE below reads the changed values from it.
        EditClientDlg editClientDlg = new EditClientDlg(cfg, editClient, rm, iLiteMode);
        DialogResult result = editClientDlg.ShowDialog();
        editClientDlg.Dispose();
        if (result == DialogResult.OK)
        {
          dataBaseConn.Open();
          // The SET columns come in the same order as the parameters below, with ID last for the
          // WHERE clause.
          OleDbCommand oleDbUpdate = new OleDbCommand(
            "UPDATE CLIENTS SET " +
            "CLIENT=? " +
            ",CONTACT=? " +
            ",ADDRESS=? " +
            ",ZIPCODE=? " +
            ",PLACE=? " +
            ",PHONE=? " +
            ",ALPHA_PHONE=? " +
            ",IP_ADDRESS=? " +
            ",INST_CODE=? " +
            ",DOWNL_CODE=? " +
            ",CALLMETHOD=? " +
            ",DeveiceType=? " +
            ",FILE=? " +
            ",REMARK=? " +
            ",REM_IP_PORT=? " +
            ",IP_KEY=? " +
            "WHERE ID=?;", dataBaseConn);
          addParameter(oleDbUpdate, editClient.strClientName);
          addParameter(oleDbUpdate, editClient.strClientContact);
          addParameter(oleDbUpdate, editClient.strClientAdres);
          addParameter(oleDbUpdate, editClient.strClientZipcode);
          addParameter(oleDbUpdate, editClient.strClientCity);
          addParameter(oleDbUpdate, editClient.strClientPhoneNbr);
          addParameter(oleDbUpdate, editClient.strClientDeviceNbr);
          addParameter(oleDbUpdate, editClient.strClientIPAddress);
          addParameter(oleDbUpdate, editClient.strClientInstallercode);
          addParameter(oleDbUpdate, editClient.strClientDownloadcode);
          addParameter(oleDbUpdate, editClient.iClientCallMethod);
          addParameter(oleDbUpdate, editClient.iClientDeveiceType);
          addParameter(oleDbUpdate, editClient.strClientFilename);
          addParameter(oleDbUpdate, editClient.strClientRemark);
          addParameter(oleDbUpdate, editClient.strClientRemPort);
          addParameter(oleDbUpdate, editClient.strIpKey);
          // Added last because it fills the final "?" in "WHERE ID=?".
          addParameter(oleDbUpdate, Convert.ToInt32(strGridId));
          DataSet myDataSet = new DataSet();
          // A failed update closes the connection, so the next action can open it again.
          try { oleDbUpdate.ExecuteNonQuery(); }
          catch (Exception) { dataBaseConn.Close(); throw; }

          // Create a dataAdapter to fill a dataSet and the view.
          switch (dlgType)
          {
              
            case DialogType.AB:
            case DialogType.AH:
              oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 0 OR DeveiceType = 1", dataBaseConn);
              break;
            case DialogType.ML:
              oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 2", dataBaseConn);
              break;
            case DialogType.DL600:
              oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 3", dataBaseConn);
              break;
            case DialogType.XL:
              oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 4", dataBaseConn);
              break;
            case DialogType.DLM600:
              oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 5", dataBaseConn);
              break;
            default:
              oleDbUpdate = new OleDbCommand("SELECT * FROM CLIENTS", dataBaseConn);
              break;
          }
          OleDbDataAdapter oleDbAdapter = new OleDbDataAdapter(oleDbUpdate);
          oleDbAdapter.Fill(myDataSet);
          dataBaseConn.Close();

          dataGridView.DataSource = myDataSet.Tables[0];

          // configure the dataGridView columns
          updateColums();
        }
      }
    }

    /// <summary>
    /// Builds one LIKE query for the chosen column and the dialog's device filter, then fills the
    /// grid with its matches.
    /// </summary>
    private void toolStripButtonSearch_Click(object sender, EventArgs e)
    {
      // This stays null only if the combo box index matches none of the four cases.
      OleDbCommand oleDbSearch = null;

      // This switchcase decides which column to search in
      switch (toolStripComboBoxSerach.SelectedIndex)
      {
        // For AB and AH, the OR is in parentheses so that the LIKE condition applies to both
        // device types.
        case 0:
          // Search in clients
          try
          {
            switch (dlgType)
            {
              case DialogType.AB:
              case DialogType.AH:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE (DeveiceType = 0 OR DeveiceType = 1) AND CLIENT LIKE ?", dataBaseConn);
                break;
              case DialogType.ML:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 2 AND CLIENT LIKE ?", dataBaseConn);
                break;
              case DialogType.DL600:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 3 AND CLIENT LIKE ?", dataBaseConn);
                break;
              case DialogType.XL:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 4 AND CLIENT LIKE ?", dataBaseConn);
                break;
              case DialogType.DLM600:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 5 AND CLIENT LIKE ?", dataBaseConn);
                break;
              default:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE CLIENT LIKE ?", dataBaseConn);
                break;
            }

          }
          catch (Exception a)
          {  
            MessageBox.Show(a.Message); 
          }
          break;
        // Same filters as case 0, but matching the CONTACT column.
        case 1:
          // Search in contact
          try
          {
            switch (dlgType)
            {
              case DialogType.AB:
              case DialogType.AH:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE (DeveiceType = 0 OR DeveiceType = 1) AND CONTACT LIKE ?", dataBaseConn);
                break;
              case DialogType.ML:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 2 AND CONTACT LIKE ?", dataBaseConn);
                break;
              case DialogType.DL600:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 3 AND CONTACT LIKE ?", dataBaseConn);
                break;
              case DialogType.XL:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 4 AND CONTACT LIKE ?", dataBaseConn);
                break;
              case DialogType.DLM600:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 5 AND CONTACT LIKE ?", dataBaseConn);
                break;
              default:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE CONTACT LIKE ?", dataBaseConn);
                break;
            }
          }
          catch (Exception a)
          {
            MessageBox.Show(a.Message);
          }
          break;
        // Same filters as case 0, but matching the PLACE column.
        case 2:
          //Search in place
          try
          {
            switch (dlgType)
            {
              case DialogType.AB:
              case DialogType.AH:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE (DeveiceType = 0 OR DeveiceType = 1) AND PLACE LIKE ?", dataBaseConn);
                break;
              case DialogType.ML:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 2 AND PLACE LIKE ?", dataBaseConn);
                break;
              case DialogType.DL600:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 3 AND PLACE LIKE ?", dataBaseConn);
                break;
              case DialogType.XL:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 4 AND PLACE LIKE ?", dataBaseConn);
                break;
              case DialogType.DLM600:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 5 AND PLACE LIKE ?", dataBaseConn);
                break;
              default:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE PLACE LIKE ?", dataBaseConn);
                break;
            }
          }
          catch (Exception a)
          {
            MessageBox.Show(a.Message);
          }
          break;
        // Same filters as case 0, but matching the REMARK column.
        case 3:
          // Search in remark
          try
          {
            switch (dlgType)
            {
              case DialogType.AB:
              case DialogType.AH:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE (DeveiceType = 0 OR DeveiceType = 1) AND REMARK LIKE ?", dataBaseConn);
                break;
              case DialogType.ML:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 2 AND REMARK LIKE ?", dataBaseConn);
                break;
              case DialogType.DL600:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 3 AND REMARK LIKE ?", dataBaseConn);
                break;
              case DialogType.XL:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 4 AND REMARK LIKE ?", dataBaseConn);
                break;
              case DialogType.DLM600:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE DeveiceType = 5 AND REMARK LIKE ?", dataBaseConn);
                break;
              default:
                oleDbSearch = new OleDbCommand("SELECT * FROM CLIENTS WHERE REMARK LIKE ?", dataBaseConn);
                break;
            }
          }
          catch (Exception a)
          {
            MessageBox.Show(a.Message);
          }
          break;
      }

      // For example, the keyword "ann" becomes "%ann%" and matches "Joanna". An empty box gives
      // "%%", which matches every non-null value in the column.
      if (oleDbSearch != null)
        addParameter(oleDbSearch, "%" + toolStripTextBoxKeyword.Text + "%");
    
      // The connection is opened explicitly here, and Fill leaves an open connection open, so it
      // is closed right after.
      dataBaseConn.Open();
      DataSet myDataSet = new DataSet();
      OleDbDataAdapter oleDbAdapter = new OleDbDataAdapter(oleDbSearch);
      oleDbAdapter.Fill(myDataSet);
      dataBaseConn.Close();

      // The new binding resets the columns, so updateColums follows.
      dataGridView.DataSource = myDataSet.Tables[0];

      // configure the dataGridView columns
      updateColums();
    }

    /// <summary>
    /// Copies all sixteen fields of the current row into selectClient. If the stored file name is
    /// not an existing path but Application.StartupPath\data\&lt;name&gt;.bin exists, the name is
    /// replaced with that full path. The dialog then closes with OK.
    /// </summary>
    private void toolStripButtonSelect_Click(object sender, System.EventArgs e)
    {
      if (dataGridView.RowCount != 0)
      {
        selectClient.strClientName = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[1].Value.ToString();
        selectClient.strClientContact = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[2].Value.ToString();
        selectClient.strClientAdres = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[3].Value.ToString();
        selectClient.strClientZipcode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[4].Value.ToString();
        selectClient.strClientCity = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[5].Value.ToString();
        selectClient.strClientPhoneNbr = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[6].Value.ToString();
        selectClient.strClientDeviceNbr = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[7].Value.ToString();
        selectClient.strClientIPAddress = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[8].Value.ToString();
        selectClient.strClientInstallercode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[9].Value.ToString();
        selectClient.strClientDownloadcode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[10].Value.ToString();
        // Like the edit path, this needs cells 11 and 12 to hold whole-number text.
        selectClient.iClientCallMethod = Convert.ToInt16(dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[11].Value.ToString());
        selectClient.iClientDeveiceType = Convert.ToInt16(dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[12].Value.ToString());
        selectClient.strClientFilename = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[13].Value.ToString();
        selectClient.strClientRemark = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[14].Value.ToString();
        selectClient.strClientRemPort = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[15].Value.ToString();
        selectClient.strIpKey = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[16].Value.ToString();

        // for update to new formats
        if (!System.IO.File.Exists(selectClient.strClientFilename) &&
          System.IO.File.Exists(Application.StartupPath + "\\data\\" + selectClient.strClientFilename + ".bin"))
          selectClient.strClientFilename = Application.StartupPath + "\\data\\" + selectClient.strClientFilename + ".bin";

        // Setting DialogResult before Close makes ShowDialog return OK to the caller.
        DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    /// <summary>
    /// Does the same as the Select button. It reads CurrentRow rather than the row index in e, so
    /// it always acts on the selected row.
    /// </summary>
    private void dataGridView_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
    {
      // With no rows, the double-click does nothing and the dialog stays open.
      if (dataGridView.RowCount != 0)
      {
        selectClient.strClientName = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[1].Value.ToString();
        selectClient.strClientContact = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[2].Value.ToString();
        selectClient.strClientAdres = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[3].Value.ToString();
        selectClient.strClientZipcode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[4].Value.ToString();
        selectClient.strClientCity = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[5].Value.ToString();
        selectClient.strClientPhoneNbr = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[6].Value.ToString();
        selectClient.strClientDeviceNbr = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[7].Value.ToString();
        selectClient.strClientIPAddress = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[8].Value.ToString();
        selectClient.strClientInstallercode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[9].Value.ToString();
        selectClient.strClientDownloadcode = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[10].Value.ToString();
        selectClient.iClientCallMethod = Convert.ToInt16(dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[11].Value.ToString());
        selectClient.iClientDeveiceType = Convert.ToInt16(dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[12].Value.ToString());
        selectClient.strClientFilename = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[13].Value.ToString();
        selectClient.strClientRemark = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[14].Value.ToString();
        selectClient.strClientRemPort = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[15].Value.ToString();
        selectClient.strIpKey = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[16].Value.ToString();

        // for update to new formats
        if (!System.IO.File.Exists(selectClient.strClientFilename) &&
          System.IO.File.Exists(Application.StartupPath + "\\data\\" + selectClient.strClientFilename + ".bin"))
          selectClient.strClientFilename = Application.StartupPath + "\\data\\" + selectClient.strClientFilename + ".bin";

        // Setting DialogResult before Close makes ShowDialog return OK to the caller.
        DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    /// <summary>
    /// Runs after each new DataSource binding, because the grid rebuilds its columns each time. It
    /// needs at least seventeen columns, since it indexes up to 16.
    /// </summary>
    private void updateColums()
    {
      // Column 0 holds the ID. It stays bound for delete and edit but is hidden from the user.
      dataGridView.Columns[0].Visible = false;
      // The rows are sorted by column 1, the client name, in ascending order.
      dataGridView.Sort(dataGridView.Columns[1], ListSortDirection.Ascending);
      // Columns 9 to 12, 15 and 16 are hidden. They are still read by Edit and Select through
      // their cell indexes.
      dataGridView.Columns[9].Visible = false;
      dataGridView.Columns[10].Visible = false;
      dataGridView.Columns[11].Visible = false;
      dataGridView.Columns[12].Visible = false;
      dataGridView.Columns[15].Visible = false;
      dataGridView.Columns[16].Visible = false;
      dataGridView.Columns[1].HeaderCell.Value = rm.GetString("ClientDB_COL1");
      dataGridView.Columns[2].HeaderCell.Value = rm.GetString("ClientDB_COL2");
      dataGridView.Columns[3].HeaderCell.Value = rm.GetString("ClientDB_COL3");
      dataGridView.Columns[4].HeaderCell.Value = rm.GetString("ClientDB_COL4");
      dataGridView.Columns[5].HeaderCell.Value = rm.GetString("ClientDB_COL5");
      dataGridView.Columns[6].HeaderCell.Value = rm.GetString("ClientDB_COL6");
      dataGridView.Columns[7].HeaderCell.Value = rm.GetString("ClientDB_COL7");
      dataGridView.Columns[8].HeaderCell.Value = rm.GetString("ClientDB_COL8");
      // Columns 9 and 10 get headers even though they are hidden above.
      dataGridView.Columns[9].HeaderCell.Value = rm.GetString("ClientDB_COL9");
      dataGridView.Columns[10].HeaderCell.Value = rm.GetString("ClientDB_COL10");
      // Header resource numbers skip to 11 and 12 here because columns 11 and 12 get no header of
      // their own.
      dataGridView.Columns[13].HeaderCell.Value = rm.GetString("ClientDB_COL11");
      dataGridView.Columns[14].HeaderCell.Value = rm.GetString("ClientDB_COL12");
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose ( bool disposing ){
      // Only the designer container is released here. The form's controls are released by the base
      // class.
      if ( disposing ){
        if (components != null)
          components.Dispose ();
      }
      base.Dispose ( disposing );
    }
	}
}
