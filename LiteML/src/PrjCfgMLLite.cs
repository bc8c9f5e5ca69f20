/*
 * Manages a UDP link to a remote unit and a dialog that guards the stored installer code.
 * IPComMLLite opens its socket in one of two ways: ipConnect connects to a given host, and
 * startListen binds locally and accepts any sender. Either method must run before sending or
 * closing. Both store a SockStateMLLite for the socket and start an asynchronous receive into the
 * shared static buffer, and Module1 callbacks handle what arrives. generateRandA, checkRandA and
 * createSessionKey wrap Module1 key helpers, and createSessionKey sets uchEncryptionState to 1.
 * SetInstallerCode lets the code be edited only after the current one is typed correctly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Clients;
using Misc;
using LiteML;


/// <summary>
/// Plain holder for connection parameters with no logic of its own.
/// </summary>
public class CurrentConnection
{
    public string strDownloadCode;
    public string strMasterCode;
    public string strIPAddr;
    public int iRemport;
}

public class PrintSelect
{
    public bool bLogPrint;
    public bool bProgPrint;
    public bool bUsersPrint;
}

/// <summary>
/// Passed as the async state object to the Module1 receive callbacks, so they can reach the socket
/// and the owning IPComMLLite.
/// </summary>
public class SockStateMLLite
{
    /// <summary>
    /// Static, so all instances and every pending receive share this one 576-byte buffer.
    /// </summary>
    public static byte[] rcvBuf = new byte[576];

    /// <summary>
    /// Null for a socket opened by ipConnect; the any-address endpoint for one opened by
    /// startListen.
    /// </summary>
    public System.Net.EndPoint EndPoint;
    public System.Net.Sockets.UdpClient udpClient;
    public System.Net.Sockets.Socket sok;
    public object ipComm;
}

public partial class IPComMLLite
{
    private System.Net.Sockets.Socket ipCommUdp = null;

    private System.Net.IPEndPoint remoteEndPoint = null;

    /// <summary>
    /// Reset to 0 each time ipConnect or startListen opens a socket.
    /// </summary>
    private ushort usMsgNbr = 0;

    private SockStateMLLite sState;
    public object parrentFormML;
 
  
    public byte uchEncryptionState;

    public bool bConnected;
    public bool bUpDownloading;
    public uint[] privateKey;
    public uint[] sessionKey;


    private System.Resources.ResourceManager rm;

    /// <summary>
    /// Only stores the parent form and resources; no socket exists until ipConnect or startListen
    /// runs.
    /// </summary>
    public IPComMLLite(object parentForm, System.Resources.ResourceManager rm)
    {
        this.rm = rm;
        this.parrentFormML = parentForm;

    } 
    
    /// <summary>
    /// Returns 1 after showing a message if the socket cannot be created, otherwise 0; exceptions
    /// from Connect or BeginReceive are not caught here and reach the caller.
    /// </summary>
    public int ipConnect(string szHost, Int32 iPort)
    {
        byte[] abyIt = null;

        string strTmpIP = null;

        try
        {
            this.ipCommUdp =
                new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                              System.Net.Sockets.SocketType.Dgram,
                                              System.Net.Sockets.ProtocolType.Udp);
        }
        catch (Exception)
        {
            MessageBox.Show(rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }

        try
        {
            abyIt = new byte[4];
            char[] delimiterChars = {'.'};
            string[] arIp = szHost.Split(delimiterChars);

            for (int i = 0; i < 4; i++)
            {
                abyIt[i] = byte.Parse(arIp[i], System.Globalization.NumberStyles.Integer);

            }

            strTmpIP = string.Format("{00:d}", abyIt[0]);
            strTmpIP += string.Format(".{00:d}", abyIt[1]);
            strTmpIP += string.Format(".{00:d}", abyIt[2]);
            strTmpIP += string.Format(".{00:d}", abyIt[3]);

            szHost = strTmpIP;

        }
        catch (Exception)
        { }

        sState = new SockStateMLLite();
        this.sState.sok = this.ipCommUdp;
        sState.ipComm = this;
        this.sState.EndPoint = null;
       
       
        init_Encryption();
        ipCommUdp.Connect(szHost, iPort);
        // Starts a single asynchronous receive into the shared buffer; Module1.ReceiveCallback
        // gets sState to find this socket and object.
        ipCommUdp.BeginReceive(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length,
                                    System.Net.Sockets.SocketFlags.None,
                                    new AsyncCallback(Module1.ReceiveCallback), sState);
        this.usMsgNbr = 0;
        
        
        // Only a parent that is an AvMlDlgLite is told of the new state (1 here); any other parent
        // gets no notice.
        if ((this.parrentFormML as AvMlDlgLite) != null)
        {
            AvMlDlgLite avMLF = (AvMlDlgLite)this.parrentFormML ;
            avMLF.SetIpCommState(1); 
        }

        return 0;
    } 
    
    /// <summary>
    /// Sends the 16-bit command as two bytes, high byte first: 0x1234 goes out as 0x12, 0x34.
    /// </summary>
    public int sendIPCommand(ushort uiCommand)
    {
      byte[] abyIt = new byte[2];
	  abyIt[0] =  (byte)(uiCommand >> 8);
	  abyIt[1] =  (byte)uiCommand;

      return IPCommSendData( abyIt, 2);
    }

    /// <summary>
    /// Any exception is ignored, including the case where no socket was ever opened.
    /// </summary>
    public void IPCommClose()
    {
        try
        {
            this.ipCommUdp.Close();
            ((IDisposable) (this.ipCommUdp)).Dispose();
        }
        catch (Exception)
        {}
    }
    
    /// <summary>
    /// For each of the first usLen bytes, adds the byte, then rotates the 32-bit sum left by two
    /// bits. Example {1, 2}: 1 rotates to 4, then 4+2=6 rotates to 24. Returns 0 when usLen is zero
    /// or negative.
    /// </summary>
    public int calcChecksum(byte[] uchPntrData, short usLen)
    {
      int ulSum = 0;
      short nByteIdx = 0;
      if (0 >= usLen)
      {
        return ulSum;
      }

      do
      {
        ulSum = uchPntrData[nByteIdx] + ulSum;
        short nCnt=0;
        do
        {
          short nHighBit = 0;
          // Bit 31 is captured before the doubling shifts it out, so it can be put back as bit 0,
          // making the shift a rotate.
          if ((ulSum & 0x80000000) != 0)
            nHighBit = 1;
          ulSum = ulSum*2;
          if (nHighBit!=0)
            ulSum = ulSum|1;
          ++nCnt;
        }while (nCnt<2);
        ++nByteIdx;
      }while (nByteIdx<usLen);
      return ulSum;
    }
    /// <summary>
    /// Binds to iLport on this host and receives from any sender; returns 1 if the socket cannot be
    /// created, otherwise 0.
    /// </summary>
    public int startListen(int iLport)
    {
      System.Net.EndPoint remoteEP = null;
       
      try
      {
          this.ipCommUdp =
               new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                             System.Net.Sockets.SocketType.Dgram,
                                             System.Net.Sockets.ProtocolType.Udp);
      }
      catch (Exception)
      {
        MessageBox.Show(rm.GetString("warning47"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Error);
        return 1;
      }
     
      // Prefers the first IPv4 address of this host; if there is none, the first address of any
      // family is kept.
      System.Net.IPAddress[] hostAddrs = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
      System.Net.IPAddress localAddr = hostAddrs[0];
      foreach (System.Net.IPAddress addr in hostAddrs)
      {
          if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
          {
              localAddr = addr;
              break;
          }
      }
      System.Net.IPEndPoint localEP = new System.Net.IPEndPoint(localAddr, iLport); 
      
      this.ipCommUdp.Bind(localEP);
      
      
        sState = new SockStateMLLite();
        this.sState.sok = this.ipCommUdp;
          sState.ipComm = this;

          init_Encryption();

          // Any-address endpoint through which the ReceiveFrom calls report the actual sender.
          remoteEP = new System.Net.IPEndPoint(System.Net.IPAddress.Any, iLport);

          this.sState.EndPoint = remoteEP;

          this.ipCommUdp.BeginReceiveFrom(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length,
                                                 System.Net.Sockets.SocketFlags.None, ref remoteEP,
                                                  new AsyncCallback(Module1.ReceiveFromCallback), sState);
      this.usMsgNbr = 0;
        
      
      if ((this.parrentFormML as AvMlDlgLite) != null)
      {
          AvMlDlgLite avMLF = (AvMlDlgLite)this.parrentFormML;
        // Passes state 4 here, whereas ipConnect passes 1.
        avMLF.SetIpCommState(4);
      }   

        return 0;
    } 
    
    public int generateRandA(byte[] abyRndA)
    {
      Module1.gen_RndA(abyRndA);
      return 0;
    }
    /// <summary>
    /// The 132-entry array is stored in sessionKey before Module1.makeKey receives it with
    /// uchRandAB, so sessionKey refers to the same array makeKey works on.
    /// </summary>
    public int createSessionKey(byte[] uchRandAB)
    {
      uint[] sess = new uint[132];
      this.sessionKey = sess;
      Module1.makeKey(uchRandAB, sess);
      this.uchEncryptionState = 1;
      return 0;
  }
    
    /// <summary>
    /// Returns 0 when the first uchRcvRandA.Length bytes of both arrays match, or when the received
    /// array is empty. Returns 1 at the first differing byte, e.g. {5,6} against {5,7} gives 1.
    /// </summary>
    public int checkRandA(byte[] uchOwnRandA, byte[] uchRcvRandA)
    {
      int nCnt = 0;
      int nRcvRandALen = uchRcvRandA.Length;

      if (0 >= nRcvRandALen)
      {
        return 0;
      }

      while(uchOwnRandA[nCnt]==uchRcvRandA[nCnt])
      {
        ++nCnt;
        if (nCnt >= nRcvRandALen)
          return 0;
      }
      return 1;
    }

} /* class IPComMLLite */




namespace LiteML
{
    /// <summary>
    /// Two-step dialog. OK first compares the typed code with cfg.strInstallerCode; after a match
    /// the text is unmasked, Save appears, and Save stores whatever is then typed.
    /// </summary>
    public class SetInstallerCode : System.Windows.Forms.Form
    {
        private MaskedTextBox mtbInstallerCode;
        private Button btnOk;
        private Button btnCancel;
        private Button btnSave;
        private Label lbEnterCode;

        private Misc.Settings cfg;
        private System.Resources.ResourceManager rm;

        private bool bCodeOk;

        private System.ComponentModel.Container components = null;

        public SetInstallerCode(Misc.Settings thisCfg, System.Resources.ResourceManager thisRm)
        {
            InitializeComponent();

            this.cfg = thisCfg;
            this.rm = thisRm;
            this.btnSave.Visible = false;
            bCodeOk = false;

            this.mtbInstallerCode.PasswordChar = '*';
            lbEnterCode.Text =rm.GetString("txt3");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetInstallerCode));
            this.mtbInstallerCode = new System.Windows.Forms.MaskedTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbEnterCode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mtbInstallerCode
            // 
            resources.ApplyResources(this.mtbInstallerCode, "mtbInstallerCode");
            this.mtbInstallerCode.Name = "mtbInstallerCode";
            this.mtbInstallerCode.PasswordChar = '*';
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbEnterCode
            // 
            resources.ApplyResources(this.lbEnterCode, "lbEnterCode");
            this.lbEnterCode.Name = "lbEnterCode";
            // 
            // SetInstallerCode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbEnterCode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.mtbInstallerCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetInstallerCode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (bCodeOk == false)
            {
                // Pads in the text box itself before comparing: four characters or fewer get 00
                // and five get 0, so 1234 becomes 123400 and 12345 becomes 123450. Six or more
                // characters are left as is.
                if (mtbInstallerCode.Text.Length <= 4)
                {
                    mtbInstallerCode.Text += "00";
                }
                else if (mtbInstallerCode.Text.Length <= 5)
                {
                    mtbInstallerCode.Text += "0";
                }

                if (mtbInstallerCode.Text.Trim() == cfg.strInstallerCode)
                {
                    bCodeOk = true;
                    this.btnSave.Visible = true;
                    this.mtbInstallerCode.PasswordChar = '\0';
                    lbEnterCode.Text = rm.GetString("txt4");
                }
                else
                {
                    MessageBox.Show(this, rm.GetString("warning151"), "AlphaTool Lite", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // None keeps the dialog open for another attempt.
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                // A second OK after a match closes without saving; only Save writes the code.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if(bCodeOk == true)
            {
                // Applies the same padding as OK before persisting through cfg.saveSettings, e.g.
                // 12345 is stored as 123450.
                cfg.strInstallerCode = mtbInstallerCode.Text;

                if (cfg.strInstallerCode.Length <= 4)
                {
                    cfg.strInstallerCode += "00"; 
                }
                else if (cfg.strInstallerCode.Length <= 5)
                {
                    cfg.strInstallerCode += "0";
                }
                cfg.saveSettings(rm,cfg);
                
                this.DialogResult = DialogResult.OK;
                this.Close();            
            }
        }
    }
}
