/*
 * Shows a dialog that finds devices by UDP broadcast and lists their replies. On load it binds a
 * UDP socket to the discovery port, starts an asynchronous receive, and then broadcasts a fixed
 * request to that same port. Each datagram arrives on a pool thread, is copied, and is handed with
 * BeginInvoke to SetUdpData on the UI thread, which filters by SearchType, parses one of two reply
 * formats into six columns and adds a row. Clicking a row in ML or XL mode writes the address and
 * port into the supplied IPDiscResult and closes with OK; in ALL mode it opens the address
 * instead. Closing the socket ends the receive loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Net;
using System.Net.Sockets;
using System.Globalization;
using System.Threading;


/// <summary>
/// Carries the client and endpoint through BeginReceive as its state object, so ReceiveCallback can
/// call EndReceive and start the next receive on the same client.
/// </summary>
public class UdpState
{
    public System.Net.IPEndPoint EndPoint;
    public System.Net.Sockets.UdpClient udpClient;
}

/// <summary>
/// namespace IPDiscovery
/// IP Discovery window 
///
/// </summary>
/// 

namespace IPDiscovery
{
    /// <summary>
    ///The possible type of discovery to do
    /// </summary>
    public enum SearchType
    {
        /// <summary>
        /// No filter on reply text. Clicking a row opens its address instead of returning it.
        /// </summary>
        ALL = 0,
        /// <summary>
        /// Keeps only replies whose lowercased text holds one of the ML markers checked in
        /// SetUdpData.
        /// </summary>
        ML = 1,
        XL = 2
    }

    /// <summary>
    /// The discovery port
    /// </summary>
    public enum BroadcastPort
    {
        /// <summary>
        /// Named port value. The dialog itself binds and broadcasts on the port passed to its
        /// constructor.
        /// </summary>
        AvFind = 43726
    }


    /// <summary>
    /// IPDiscoveryDlg is the UDP discovery dialog
    /// It will search for available devices on the network
    /// </summary>
    public class IPDiscoveryDlg : Form
    {
        private UdpClient udpClient;						// Udp connection/
        SetUdpDataDelegate myDelegateUdpData;				// Deligate to handle results
        private System.Windows.Forms.ListView listDevResults;
        private System.Windows.Forms.ColumnHeader listbColIPaddress;
        private System.Windows.Forms.ColumnHeader listbColName;
        private System.Windows.Forms.ColumnHeader listbColMacaddress;
        private System.Windows.Forms.ColumnHeader listbColVersion;
        private System.Windows.Forms.ColumnHeader listbColDevName;
        private System.Windows.Forms.ColumnHeader listbRemotePort;
        private System.Windows.Forms.Button btnUpdate;
        /// <summary>
        /// Used both as the local bind port and as the destination port of the broadcast.
        /// </summary>
        private int iDiscoverPort;							// Port to use for discovering
        /// <summary>
        /// Only the four-argument constructor sets this. Row selection in ML and XL mode writes
        /// into it, so those modes need that constructor.
        /// </summary>
        private IPDiscResult ipDiscRes;						// Result class to return port and IP

        private ResourceManager rm;							// Language descriptions
        private SearchType searchType;						// Type of device to search for
        private System.ComponentModel.Container components;

        public IPDiscoveryDlg(int iThisDiscoverPort, int iLanguange, SearchType thisSearchType)
        {
            try
            {
                // The UI culture must be set before InitializeComponent and the ResourceManager
                // lookups, because both read it to pick localized strings. Case 1 selects the
                // invariant culture and any unlisted value selects English. The change stays on
                // the calling thread after the dialog is gone.
                switch (iLanguange)
                {
                    case 1:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
                        break;
                    case 2:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("da");
                        break;
                    case 3:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl");
                        break;
                    case 4:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("it");
                        break;
                    default:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                        break;
                }
                // Required for Windows Form Designer support
                InitializeComponent();
                // Move setting to class
                iDiscoverPort = iThisDiscoverPort;
                rm = new ResourceManager("IPDiscovery.IPDiscoveryRes", System.Reflection.Assembly.GetExecutingAssembly());
                // Create a call back to the delegat to set the results
                myDelegateUdpData = new SetUdpDataDelegate(SetUdpData);
                searchType = thisSearchType;
            }
            catch
            {
                // Releases what InitializeComponent may already have created, then rethrows so the
                // caller still sees the failure.
                base.Dispose(true);
                throw;
            }
        }


        /// <summary>
        /// Same setup as the three-argument constructor, plus the result object that row selection
        /// in ML and XL mode fills.
        /// </summary>
        public IPDiscoveryDlg(int iThisDiscoverPort, IPDiscResult thisRes, int iLanguange, SearchType thisSearchType )
        {
            try
            {
                switch (iLanguange) 
                {
                    case 1:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
                        break;
                    case 2:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("da");
                        break;
                    case 3:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl");
                        break;
                    case 4:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("it");
                        break;
                    default:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                        break;
                }
                // Required for Windows Form Designer support
                InitializeComponent();
                // Move setting to class
                iDiscoverPort = iThisDiscoverPort;
                ipDiscRes = thisRes;
                rm = new ResourceManager("IPDiscovery.IPDiscoveryRes", System.Reflection.Assembly.GetExecutingAssembly());
                // Create a call back to the delegat to set the results
                myDelegateUdpData = new SetUdpDataDelegate(SetUdpData);
                searchType = thisSearchType;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPDiscoveryDlg));
            this.listDevResults = new System.Windows.Forms.ListView();
            this.listbColDevName = new System.Windows.Forms.ColumnHeader();
            this.listbColVersion = new System.Windows.Forms.ColumnHeader();
            this.listbColIPaddress = new System.Windows.Forms.ColumnHeader();
            this.listbColMacaddress = new System.Windows.Forms.ColumnHeader();
            this.listbColName = new System.Windows.Forms.ColumnHeader();
            this.listbRemotePort = new System.Windows.Forms.ColumnHeader();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listDevResults
            // 
            this.listDevResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listbColDevName,
            this.listbColVersion,
            this.listbColIPaddress,
            this.listbColMacaddress,
            this.listbColName,
            this.listbRemotePort});
            resources.ApplyResources(this.listDevResults, "listDevResults");
            this.listDevResults.FullRowSelect = true;
            this.listDevResults.MultiSelect = false;
            this.listDevResults.Name = "listDevResults";
            this.listDevResults.Scrollable = false;
            this.listDevResults.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listDevResults.UseCompatibleStateImageBehavior = false;
            this.listDevResults.View = System.Windows.Forms.View.Details;
            this.listDevResults.Click += new System.EventHandler(this.listDevResults_Click);
            // 
            // listbColDevName
            // 
            resources.ApplyResources(this.listbColDevName, "listbColDevName");
            // 
            // listbColVersion
            // 
            resources.ApplyResources(this.listbColVersion, "listbColVersion");
            // 
            // listbColIPaddress
            // 
            resources.ApplyResources(this.listbColIPaddress, "listbColIPaddress");
            // 
            // listbColMacaddress
            // 
            resources.ApplyResources(this.listbColMacaddress, "listbColMacaddress");
            // 
            // listbColName
            // 
            resources.ApplyResources(this.listbColName, "listbColName");
            // 
            // listbRemotePort
            // 
            resources.ApplyResources(this.listbRemotePort, "listbRemotePort");
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // IPDiscoveryDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.listDevResults);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPDiscoveryDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.IPDiscovery_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IPDiscovery_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion
        private void IPDiscovery_Load(object sender, System.EventArgs e)
        {
            // The receive is started before the request goes out, so a reply that comes back
            // quickly is not missed. If opening fails, udpClient stays null and the send that
            // follows ends in its own catch.
            openDiscoveryPort();
            SendDiscoveryReq();
        }

        private void openDiscoveryPort()
        {
            try
            {
                // Create a discovery socket
                udpClient = new UdpClient(iDiscoverPort, System.Net.Sockets.AddressFamily.InterNetwork);
            }
            catch (Exception)
            {
                // Port in use
                MessageBox.Show(rm.GetString("warningIp47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Expect something to return on the Discovery port
            IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, iDiscoverPort);
            UdpState udpState = new UdpState();
            udpState.EndPoint = ipEndPoint;
            udpState.udpClient = udpClient;

            // define ReceiveCallback and wait for event
            AsyncCallback callback = new AsyncCallback(ReceiveCallback);
            // Starts the receive loop. ReceiveCallback starts the next receive after each
            // datagram.
            udpClient.BeginReceive(callback, udpState);
        }


        // ----------------------------------------------
        // SendDiscoveryReq()
        //
        // Send a discovery request
        //
        private void SendDiscoveryReq()
        {
            // The request text is fixed and sent as UTF-8 bytes.
            String strIdentify = "Selvitixics EQUIPMENT ID?";
            byte[] byteIdentify = Encoding.UTF8.GetBytes(strIdentify);

            // The request goes to the broadcast address on the same port that the socket listens
            // on: the application setting DiscoveryBroadcastAddress, else the limited broadcast.
            string strBroadcast = System.Configuration.ConfigurationManager.AppSettings["DiscoveryBroadcastAddress"];
            // A non-empty setting must parse as an IP address; Parse throws here, outside the try.
            IPAddress broadcastAdr = String.IsNullOrEmpty(strBroadcast) ? System.Net.IPAddress.Broadcast : IPAddress.Parse(strBroadcast);
            IPEndPoint remoteDiscPoint = new IPEndPoint(broadcastAdr, iDiscoverPort);
            try
            {
                // Sockets refuse to send to a broadcast address unless broadcasting is enabled, so
                // this must precede Send.
                udpClient.EnableBroadcast = true;
                udpClient.Send(byteIdentify, byteIdentify.Length, remoteDiscPoint);
            }
            catch (Exception)
            {
                // Broadcast error
                MessageBox.Show(rm.GetString("warningIp47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// ReceiveCallback
        ///
        /// This is new method needed by BeginReceive
        /// The method is executed when data is received from the stream
        /// </summary>
        /// <param name="ar"></param>
        private void ReceiveCallback(IAsyncResult ar)
        {
            // EndReceive overwrites this with the sender's endpoint, which is not used further.
            System.Net.IPEndPoint endPoint = null;

            try
            {
                UdpState s = (UdpState)ar.AsyncState;
                UdpClient u = s.udpClient;
                endPoint = s.EndPoint;

                // Retreive the result information
                byte[] receiveBytes = u.EndReceive(ar, ref endPoint);

                // Unpack the data
                int intLength = receiveBytes.Length;
                // The copy, not the socket's buffer, is what goes to the UI thread.
                byte[] uchBuffer = new byte[intLength];
                System.Array.Copy(receiveBytes, uchBuffer, intLength);

                // Set the result into the dialog
                object[] args = { uchBuffer, intLength };
                // BeginInvoke queues SetUdpData on the UI thread and returns at once. The callback
                // runs on a pool thread and must not touch the list directly.
                BeginInvoke(myDelegateUdpData, args);

                // Await for new data
                AsyncCallback callback = new AsyncCallback(ReceiveCallback);
                // Each datagram starts one new receive. Any exception in this method, including
                // the one EndReceive throws after the socket is closed, skips this line and
                // silently ends listening.
                u.BeginReceive(callback, s);
            }
            catch (Exception) { }
        }


        /// <summary>
        /// SetUdpData
        ///
        /// This method is the delegate for the Invoke
        /// Add the data to the data window
        /// </summary>
        /// <param name="uchBuffer"></param>
        /// <param name="intLength"></param>
        private void SetUdpData(Byte[] uchBuffer, int intLength)
        {
            // Convert data to string
            string strReturnString = convertToString(uchBuffer, 0, intLength);
            string[] adrInfo = new string[6];
            ListViewItem item;

            // The mode filter runs before parsing, so in ML or XL mode a reply without its marker
            // adds nothing. ALL mode accepts either format.
            if (searchType == SearchType.ML && strReturnString.ToLower().IndexOf("alphavison ml") == -1 && strReturnString.ToLower().IndexOf("alphavision ml") == -1)
            {
                // don't continue, Alphavision XL not allowed here
                return;
            }
            if (searchType == SearchType.XL && strReturnString.ToLower().IndexOf("alphavision xl") == -1)
            {
                // don't continue, Alphavision ML not allowed here
                return;
            }

            try
            {
                // The first format is read by position, one ';'-terminated segment per column. For
                // "D=2;N=Cam;V=1.0;..." dropping "D=2;" leaves "N=Cam;...", and Substring(2, 5 -
                // 2) gives "Cam".
                if (strReturnString.StartsWith("D=2;"))
                {
                    // Alphavision ML reply
                    strReturnString = strReturnString.Remove(0, strReturnString.IndexOf(";") + 1); // remove values :D=2;
                    // Name
                    if (strReturnString.StartsWith("N="))
                        adrInfo[0] = strReturnString.Substring(2, strReturnString.IndexOf(";") - 2);
                    else
                        adrInfo[0] = "";
                    // Each segment is dropped whether or not its prefix matched. An absent prefix
                    // therefore records an empty column and still consumes one segment.
                    strReturnString = strReturnString.Remove(0, strReturnString.IndexOf(";") + 1); // remove values :N=C-Arm;

                    // Version
                    if (strReturnString.StartsWith("V="))
                        adrInfo[1] = strReturnString.Substring(2, strReturnString.IndexOf(";") - 2);
                    else
                        adrInfo[1] = "";
                    strReturnString = strReturnString.Remove(0, strReturnString.IndexOf(";") + 1); // remove values :V=2.2.9.9;

                    // IP
                    if (strReturnString.StartsWith("H="))
                        adrInfo[2] = strReturnString.Substring(2, strReturnString.IndexOf(";") - 2);
                    else
                        adrInfo[2] = "";
                    strReturnString = strReturnString.Remove(0, strReturnString.IndexOf(";") + 1); // remove values :H=http://address:port;

                    // MAC
                    if (strReturnString.StartsWith("M="))
                        adrInfo[3] = strReturnString.Substring(2, strReturnString.IndexOf(";") - 2);
                    else
                        adrInfo[3] = "";
                    strReturnString = strReturnString.Remove(0, strReturnString.IndexOf(";") + 1); // remove values :M=12-34-56-67-68-AB;

                    // DevName
                    if (strReturnString.StartsWith("I="))
                        adrInfo[4] = strReturnString.Substring(2, strReturnString.IndexOf(";") - 2);
                    else
                        adrInfo[4] = "";
                    strReturnString = strReturnString.Remove(0, strReturnString.IndexOf(";") + 1); // remove values :I=device id;

                    // RemotePort
                    if (strReturnString.StartsWith("R="))
                        adrInfo[5] = strReturnString.Substring(2, strReturnString.IndexOf(";") - 2);
                    else
                        adrInfo[5] = "";

                    // The first array element becomes the item text and the rest become subitems.
                    // SubItems indices therefore match adrInfo indices, which the click handler
                    // relies on (2 for the address, 5 for the port).
                    item = new ListViewItem(adrInfo);

                    listDevResults.Items.Add(item);    // Append result to the list
                }
                else
                {
                    // Check for Alphavision XL reply
                    if (strReturnString.Contains("http://"))
                    {
                        // Alphavision XL reply

                        // Name
                        if (strReturnString.IndexOf("!") == -1)
                            adrInfo[0] = strReturnString.Substring(0, strReturnString.IndexOf("http") - 2);
                        else
                            adrInfo[0] = strReturnString.Substring(0, strReturnString.IndexOf("!"));

                        // Version
                        adrInfo[1] = ""; // We don't know it

                        // IP
                        adrInfo[2] = strReturnString.Substring(strReturnString.IndexOf("http"), strReturnString.LastIndexOf("/") - strReturnString.IndexOf("http"));

                        // MAC
                        if (strReturnString.IndexOf("mac:") == -1)
                            adrInfo[3] = ""; // We don't know it

                        else
                        {
                            // The extracted value keeps its "mac:" prefix and must be followed by
                            // ';'. Without a ';', the negative length throws and the catch below
                            // reports it.
                            int iMacStart = strReturnString.IndexOf("mac:");
                            int iMacEnd = strReturnString.IndexOf(";", iMacStart);
                            adrInfo[3] = strReturnString.Substring(iMacStart, iMacEnd - iMacStart);
                        }

                        // DevName
                        if (strReturnString.IndexOf("id:") == -1)
                            adrInfo[4] = ""; // We don't know it
                        else
                        {
                            // Like the MAC column, this keeps the "id:" prefix and needs a
                            // following ';'.
                            int iIdStart = strReturnString.IndexOf("id:");
                            int iIdEnd = strReturnString.IndexOf(";", iIdStart);
                            adrInfo[4] = strReturnString.Substring(iIdStart, iIdEnd - iIdStart);
                        }

                        // RemotePort, the port of the address
                        adrInfo[5] = adrInfo[2].Substring(adrInfo[2].LastIndexOf(':') + 1);
                                                
                        item = new ListViewItem(adrInfo);

                        listDevResults.Items.Add(item);    // Append result to the list
                        
                    }
                }
            }
            catch (Exception except)
            {
                // Shows the exception with the raw reply and adds no row. The receive loop runs
                // separately and keeps going.
                MessageBox.Show(except + "\n\r" + strReturnString, "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void listDevResults_Click(object sender, System.EventArgs e)
        {
            string strRemAdr;


            // MultiSelect is off, so index 0 is the single selected row.
            int selected = listDevResults.SelectedIndices[0];
            ListViewItem lvItem = listDevResults.Items[selected];
            // Column 2 holds the address parsed from the reply.
            strRemAdr = lvItem.SubItems[2].Text;

            switch (searchType)
            {
                case SearchType.ML:
                    strRemAdr = strRemAdr.Remove(strRemAdr.LastIndexOf(':'), strRemAdr.Length - strRemAdr.LastIndexOf(':'));
                    ipDiscRes.strRemIPAdr = strRemAdr.Substring(strRemAdr.LastIndexOf('/') + 1);
                    try
                    {
                        ipDiscRes.iFoundRemoteIPport = 0; // Remote port reset 
                        // The port comes from column 5, which XL-style replies fill from the port
                        // of their address. Any non-numeric text leaves 0.
                        ipDiscRes.iFoundRemoteIPport = Convert.ToInt32(lvItem.SubItems[5].Text);
                    }
                    catch (Exception) { ipDiscRes.iFoundRemoteIPport = 0; }
                    // Setting DialogResult before Close makes ShowDialog return OK to the caller,
                    // who then reads ipDiscRes.
                    DialogResult = DialogResult.OK;
                    try
                    {
                        // Closing the socket here ends the pending receive before the form closes.
                        udpClient.Close();
                    }
                    catch (Exception) { }
                    Close();
                    break;
                // Same handling as ML: the address is stripped to its host part and the port is
                // read from column 5.
                case SearchType.XL:
                    strRemAdr = strRemAdr.Remove(strRemAdr.LastIndexOf(':'), strRemAdr.Length - strRemAdr.LastIndexOf(':'));
                    ipDiscRes.strRemIPAdr = strRemAdr.Substring(strRemAdr.LastIndexOf('/') + 1);
                    try
                    {
                        ipDiscRes.iFoundRemoteIPport = 0; // Remote port reset 
                        ipDiscRes.iFoundRemoteIPport = Convert.ToInt32(lvItem.SubItems[5].Text);
                    }
                    catch (Exception) { ipDiscRes.iFoundRemoteIPport = 0; }
                    DialogResult = DialogResult.OK;
                    try
                    {
                        udpClient.Close();
                    }
                    catch (Exception) { }
                    Close();
                    break;
                default:
                    // Connect to the AlphaTool XL to set address and port
                    if (strRemAdr.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || strRemAdr.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                        System.Diagnostics.Process.Start(strRemAdr);
                    break;

            }
        }

        private void IPDiscovery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort the discovery
            try
            {
                // Closing the socket makes the pending EndReceive throw, which ReceiveCallback
                // swallows, so no further rows arrive after closing.
                udpClient.Close();
            }
            catch (Exception) { }
        }

        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // The receive loop is still running, so only the request is resent. Replies from
            // before the clear are not restored.
            listDevResults.Items.Clear();
            SendDiscoveryReq();
        }


        /// <summary>
        /// convertToString
        ///
        /// the method converts the given byte buffer to a string
        /// </summary>
        /// <param name="uchBuf"></param>
        /// <param name="iStart"></param>
        /// <param name="iLen"></param>
        /// <returns>The converted string</returns>
        private string convertToString(byte[] uchBuf, int iStart, int iLen)
        {
            int i;
            // Each byte maps to the char with the same code; no multi-byte decoding is done. For
            // bytes 0x41 0x00 the result is "A ", since zero becomes a space.
            char[] pchBuf = new char[iLen];

            // Create the stringout of the bytes
            for (i = 0; i < iLen; i++)
            {
                // Convert zero to space
                pchBuf[i] = (char)uchBuf[i + iStart];
                if (pchBuf[i] == 0)
                    pchBuf[i] = (char)0x20;
            }
            return new string(pchBuf);
        }

        // delegat 
        private delegate void SetUdpDataDelegate(byte[] uchBuffer, int intLength);
        #region Dispose
        /// <summary>
        /// Disposes the designer components first. The finally block makes sure the base Form is
        /// disposed even if that throws.
        /// </summary>
        protected override void Dispose(bool fDisposing)
        {
            if (fDisposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
