/*
 * Runs a design-time Windows Forms dialog that edits a MapControl's map server address, port and
 * map name, fetches a preview image, and writes the choices back to the control. The handlers
 * share _mapServerState, _tcpMap and _mapUrl. Editing the address, port or selected map sets the
 * state to Changed and empties the map list. Validate refills that list through ReloadMapNames and
 * GetMapNames, while Preview goes through CreateMapImage and CreateTcpMap to get an image URL that
 * ReloadMapImage displays. OK writes MapServer, MapName and MapUrl through property descriptors,
 * and only does so when the state has left Orginal.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using System.Globalization;
using System.Diagnostics;


namespace SuperMap.IS.WebControls.Design
{
    /// <summary>
    /// <see cref="MapControl"/> 的设计器窗口
    /// 在Visual Studio中使用，可以通过设计器视口，设置地图的属性。
    /// </summary>
    public class MapControlEditorForm : System.Windows.Forms.Form
    {
        #region private variables

        /// <summary>
        /// Tracks whether the edited settings still match the control (Orginal), differ from what
        /// was last imaged (Changed), or have a fetched image URL (Previewed). CreateTcpMap and
        /// btnPreview_Click branch on this value, and btnOk_Click commits only when it is not
        /// Orginal.
        /// </summary>
        private enum MapServerState
        {
            /// <summary>
            /// 地图服务器没有更改
            /// </summary>
            Orginal,

            /// <summary>
            /// 地图服务器已经更改，而地图图片没有更新
            /// </summary>
            Changed,

            /// <summary>
            /// 地图图片已经更新，并且和地图服务器匹配
            /// </summary>
            Previewed
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox textBoxAddr;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbMapNames;
        private System.Windows.Forms.ErrorProvider addrErrorProvider;
        private System.Windows.Forms.ErrorProvider portErrorProvider;
        private System.Windows.Forms.LinkLabel linkLabel1;

        /// <summary>
        /// The component being edited; its MapServer, MapName and MapUrl receive the new values on
        /// OK.
        /// </summary>
        private MapControl _mapControl;
        /// <summary>
        /// Map connection reused across calls; CreateTcpMap replaces it while the state is Changed
        /// and otherwise falls back to the control's own Map.
        /// </summary>
        private IMap _tcpMap;
        private MapServerState _mapServerState;
        /// <summary>
        /// Image URL from the latest CreateMapImage call, which is null after a failed call; it is
        /// written to the control's MapUrl on OK.
        /// </summary>
        private string _mapUrl = string.Empty;
        private string _previousMapUrl = string.Empty;
        /// <summary>
        /// Image size read once from the control and passed to GetDefaultMapImage, so the preview
        /// has the control's dimensions.
        /// </summary>
        private int _mapWidth;
        private int _mapHeight;
        private Button btnValidate;
        /// <summary>
        /// Supplies the localized status and error texts shown in lblError.
        /// </summary>
        private static System.Resources.ResourceManager s_Resources = new System.Resources.ResourceManager(typeof(MapControlEditorForm));

        #endregion private variables


        /// <summary>
        /// MapControlEditorForm 默认构造函数
        /// </summary>
        /// <param name="component">地图控件</param>
        public MapControlEditorForm(MapControl component)
        {
            InitializeComponent();

            _mapControl = component;

            _mapWidth = (int)_mapControl.ImageWidth.Value;
            _mapHeight = (int)_mapControl.ImageHeight.Value;

            // adjust the dialog size according the map size
            int dlgWidth = _mapWidth + (this.ClientSize.Width - pictureBox1.ClientSize.Width);
            // Client size minus picture box size is the room taken by the other controls, so
            // adding it to the map size lets the picture box fit the map. For example, a 500x400
            // client with a 300x200 picture box and a 400x300 map gives 600x500.
            int dlgHeight = _mapHeight + (this.ClientSize.Height - pictureBox1.ClientSize.Height);
            // The dialog only grows: Math.Max keeps the designed size in any dimension that is
            // already large enough.
            if (dlgWidth > this.ClientSize.Width || dlgHeight > this.ClientSize.Height)
            {
                int width = Math.Max(dlgWidth, this.ClientSize.Width);
                int height = Math.Max(dlgHeight, this.ClientSize.Height);
                this.ClientSize = new Size(width, height);
                this.ResumeLayout(false);
            }

            // Assigning these texts raises the TextChanged handlers, which mark the state Changed
            // and clear the map list.
            textBoxAddr.Text = _mapControl.MapServer.Address;
            textBoxPort.Text = _mapControl.MapServer.Port.ToString(NumberFormatInfo.CurrentInfo);

            // Reset after the text assignments above, because their handlers have just set
            // Changed. Left as Changed, OK would rewrite the server settings even when nothing was
            // edited.
            _mapServerState = MapServerState.Orginal;

            // always show the map image if exist.
            if (_mapControl.MapUrl != null && _mapControl.MapUrl.Length > 0)
            {
                _previousMapUrl = _mapControl.MapUrl;
                // Shows the control's existing image without contacting the server. _mapUrl stays
                // empty, so pressing OK without a preview still calls CreateMapImage.
                ReloadMapImage(_mapControl.MapUrl);
            }
        }

        #region methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapControlEditorForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnValidate = new System.Windows.Forms.Button();
            this.cmbMapNames = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAddr = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.addrErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.portErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addrErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.toolTip1.SetToolTip(this.btnPreview, resources.GetString("btnPreview.ToolTip"));
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // textBoxPort
            // 
            resources.ApplyResources(this.textBoxPort, "textBoxPort");
            this.textBoxPort.Name = "textBoxPort";
            this.toolTip1.SetToolTip(this.textBoxPort, resources.GetString("textBoxPort.ToolTip"));
            this.textBoxPort.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPort_Validating);
            this.textBoxPort.TextChanged += new System.EventHandler(this.textBoxPort_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnValidate);
            this.groupBox1.Controls.Add(this.cmbMapNames);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnPreview);
            this.groupBox1.Controls.Add(this.textBoxPort);
            this.groupBox1.Controls.Add(this.textBoxAddr);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnValidate
            // 
            resources.ApplyResources(this.btnValidate, "btnValidate");
            this.btnValidate.Name = "btnValidate";
            this.toolTip1.SetToolTip(this.btnValidate, resources.GetString("btnValidate.ToolTip"));
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // cmbMapNames
            // 
            resources.ApplyResources(this.cmbMapNames, "cmbMapNames");
            this.cmbMapNames.Name = "cmbMapNames";
            this.toolTip1.SetToolTip(this.cmbMapNames, resources.GetString("cmbMapNames.ToolTip"));
            this.cmbMapNames.SelectedIndexChanged += new System.EventHandler(this.cmbMapNames_SelectedIndexChanged);
            this.cmbMapNames.DropDown += new System.EventHandler(this.cmbMapNames_DropDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxAddr
            // 
            resources.ApplyResources(this.textBoxAddr, "textBoxAddr");
            this.textBoxAddr.Name = "textBoxAddr";
            this.toolTip1.SetToolTip(this.textBoxAddr, resources.GetString("textBoxAddr.ToolTip"));
            this.textBoxAddr.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAddr_Validating);
            this.textBoxAddr.TextChanged += new System.EventHandler(this.textBoxAddr_TextChanged);
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.toolTip1.SetToolTip(this.linkLabel1, resources.GetString("linkLabel1.ToolTip"));
            this.linkLabel1.UseCompatibleTextRendering = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.linkLabel1_MouseUp);
            // 
            // addrErrorProvider
            // 
            this.addrErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.addrErrorProvider, "addrErrorProvider");
            // 
            // portErrorProvider
            // 
            this.portErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.portErrorProvider, "portErrorProvider");
            // 
            // MapControlEditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Name = "MapControlEditorForm";
            this.Closed += new System.EventHandler(this.MapControlEditorForm_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MapControlEditorForm_Closing);
            this.Load += new System.EventHandler(this.MapControlEditorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addrErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void MapControlEditorForm_Load(object sender, System.EventArgs e)
        {
            // restore the selected map name from MapControl
            foreach (object mapName in this.cmbMapNames.Items)
            {
                // Items are matched by their string form against the control's MapName; if none
                // matches, nothing is selected. A match raises SelectedIndexChanged, which sets
                // the state to Changed.
                if (mapName.ToString() == _mapControl.MapName)
                {
                    cmbMapNames.SelectedItem = mapName;
                    break;
                }
            }
        }

        private void btnValidate_Click(object sender, System.EventArgs e)
        {
            // Map names are requested from a separate thread; the work is marshalled back to the
            // dialog's thread, which owns the controls it reads and updates.
            ThreadStart myThreadDelegate = new ThreadStart(ReloadMapNames);
            Thread myThread = new Thread(myThreadDelegate);
            myThread.Start();

            // ReloadMapNames is posted to this thread with BeginInvoke, so it runs after this
            // handler returns and its result message replaces this one.
            lblError.Text = "Connecting server...";
            lblError.ForeColor = Color.Black;
            
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            // The request runs when there is no image URL yet or the state is not Previewed. A
            // second click after a successful preview, with nothing edited, does nothing.
            if (this._mapUrl == null || (_mapUrl != null && _mapUrl.Length < 1 || _mapServerState != MapServerState.Previewed))
            {
                lblError.Text = MapControlEditorForm.s_Resources.GetString("preloadingtxt");
                lblError.ForeColor = Color.Black;
                this.Cursor = Cursors.WaitCursor;
                // Disables the inputs and OK so the settings cannot change while the image is
                // requested.
                this.FormsControlsEnabled = false;

                // CreateMapImage returns null on any failure, which also clears _mapUrl.
                _mapUrl = CreateMapImage();
                // valid server
                if (_mapUrl == null)
                {
                    lblError.Text = MapControlEditorForm.s_Resources.GetString("errorloadingtxt");
                    lblError.ForeColor = Color.Red;
                    this.Cursor = Cursors.Default;
                    this.FormsControlsEnabled = true;
                    return;
                }

                // Set as soon as the server returns a URL, whether or not the image download below
                // succeeds. Another click without edits therefore does not request the image
                // again.
                _mapServerState = MapServerState.Previewed;

                lblError.Text = MapControlEditorForm.s_Resources.GetString("loadingtxt");
                lblError.ForeColor = Color.Black;

                bool ok = ReloadMapImage(_mapUrl);
                if (ok)
                {
                    lblError.Text = MapControlEditorForm.s_Resources.GetString("loadsuccess");
                    lblError.ForeColor = Color.Black;
                }
                else
                {
                    lblError.Text = MapControlEditorForm.s_Resources.GetString("loadfalse");
                    lblError.ForeColor = Color.Black;
                }
                this.Cursor = Cursors.Default;
                this.FormsControlsEnabled = true;
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {

            // When no preview was made, an image URL is requested now so MapUrl can still be
            // filled.
            if (String.IsNullOrEmpty(_mapUrl))
            {
                _mapUrl = CreateMapImage();
            }          

            if (!String.IsNullOrEmpty(_mapUrl))
            {
                Uri mapUri = new Uri(_mapUrl, UriKind.RelativeOrAbsolute);
                _mapUrl = mapUri.GetLeftPart(UriPartial.Path);
            }



            // If the state is still Orginal, nothing is written and the dialog closes without
            // DialogResult.OK.
            if (this._mapServerState != MapServerState.Orginal)
            {

                // Properties are set through their descriptors. Each write has its own try block,
                // so one failing property does not stop the others.
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(_mapControl);

                try
                {
                    // changed the map server
                    PropertyDescriptor addr = properties["MapServer"];
                    if (addr != null)
                    {
                        // The port is passed to MapServer as the raw text of the box.
                        addr.SetValue(_mapControl, new MapServer(this.textBoxAddr.Text, this.textBoxPort.Text));
                    }
                }
                catch { }

                // MapName is written only when a name is selected; otherwise the control keeps its
                // current one.
                if (cmbMapNames.SelectedItem != null)
                {
                    try
                    {
                        // changed the map name
                        PropertyDescriptor mapname = properties["MapName"];
                        if (mapname != null)
                        {
                            mapname.SetValue(_mapControl, cmbMapNames.SelectedItem.ToString());
                        }
                    }
                    catch { }
                }

                try
                {
                    // changed the map url
                    PropertyDescriptor mapname = properties["MapUrl"];
                    if (mapname != null)
                    {
                        // May write null if CreateMapImage failed above.
                        mapname.SetValue(_mapControl, _mapUrl);
                    }
                }
                catch { }


                DialogResult = DialogResult.OK;
            }

            Close();
        }

        private void textBoxAddr_TextChanged(object sender, System.EventArgs e)
        {
            // Address was changed so we need to reconnect and then enumerate the maps again
            _mapServerState = MapServerState.Changed;
            // remove any entries for map name combobox
            this.ClearMapNames();

            // Runs the address check at once with a throwaway CancelEventArgs, so the error shows
            // while typing; its Cancel flag is not used.
            this.textBoxAddr_Validating(sender, new CancelEventArgs());

        }

        private void textBoxPort_TextChanged(object sender, System.EventArgs e)
        {
            // Port was changed so we need to reconnect and then enumerate the maps again
            _mapServerState = MapServerState.Changed;
            // remove any entries for map name combobox
            this.ClearMapNames();
        }

        private void textBoxAddr_Validating(object sender, CancelEventArgs ce)
        {
            if (textBoxAddr.Text == null || textBoxAddr.Text.Length == 0)
            {
                lblError.Text = "Error, Invalid Server Address.";
                lblError.ForeColor = Color.Red;
                label1.ForeColor = Color.Red;
                addrErrorProvider.SetError(textBoxAddr, lblError.Text);
                // Cancelling Validating keeps focus in the box until a non-empty address is
                // entered.
                ce.Cancel = true;
            }
            else
            {
                lblError.Text = "";
                lblError.ForeColor = Color.Black;
                label1.ForeColor = SystemColors.ControlText;
                addrErrorProvider.SetError(textBoxAddr, lblError.Text);
            }
        }

        private void textBoxPort_Validating(object sender, CancelEventArgs ce)
        {
            try
            {
                int portNum = Int32.Parse(textBoxPort.Text, NumberFormatInfo.CurrentInfo);
                // Numbers outside the accepted range take the OverflowException branch, the same
                // as text too large for Int32. For example, "70000" and "99999999999" both show
                // PortError, while "abc" or "" show PortFormatError.
                if (portNum < 1 || portNum > 65536)
                {
                    throw new OverflowException();
                }
                    // clean the error message
                lblError.Text = "";
                lblError.ForeColor = Color.Black;
                label2.ForeColor = SystemColors.ControlText;
                addrErrorProvider.SetError(textBoxPort, lblError.Text);
            }
            catch (OverflowException)
            {
                lblError.Text = MapControlEditorForm.s_Resources.GetString("PortError");
                label2.ForeColor = Color.Red;
                addrErrorProvider.SetError(textBoxPort, lblError.Text);
                ce.Cancel = true;
            }
            catch (FormatException)
            {
                lblError.Text = MapControlEditorForm.s_Resources.GetString("PortFormatError");
                label2.ForeColor = Color.Red;
                addrErrorProvider.SetError(textBoxPort, lblError.Text);
                ce.Cancel = true;
            }
            catch (System.Exception)
            {
                lblError.Text = MapControlEditorForm.s_Resources.GetString("PortException");
                label2.ForeColor = Color.Red;
                addrErrorProvider.SetError(textBoxPort, lblError.Text);
                ce.Cancel = true;
            }
        }


        private void cmbMapNames_DropDown(object sender, System.EventArgs e)
        {
        }

        private void cmbMapNames_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // the selected map changed, so the map image has to be created again
            _mapServerState = MapServerState.Changed;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void MapControlEditorForm_Closed(object sender, System.EventArgs e)
        {
        }

        # region private methods

        /// <summary>
        /// Create the map image
        /// </summary>
        /// <returns>url for the map image, or null if fails</returns>
        private string CreateMapImage()
        {
            // create the TCP connection for the current connecting settings,
            // map name or width or map height changed
            try
            {
                // Sets _tcpMap or leaves it null. Exceptions thrown here, such as a
                // FormatException from bad port text, land in the catch below.
                CreateTcpMap();
                if (_tcpMap == null)
                {
                    return null;
                }

                // get the default map image
                MapImage mapImage = null;
                string mapName = String.Empty;
                // With no map selected, an empty name is passed.
                if(cmbMapNames.SelectedItem != null) 
                { 
                    mapName = cmbMapNames.SelectedItem.ToString();
                }
                mapImage = _tcpMap.GetDefaultMapImage(mapName,_mapWidth,_mapHeight);

                // invalid map image
                if (mapImage == null)
                {
                    return null;
                }

                // Stored as well as returned, so _mapUrl is set even for callers that ignore the
                // result.
                _mapUrl = mapImage.MapUrl;
                return _mapUrl;
            }
            catch (Exception ex)
            {
                // After the null return, btnPreview_Click replaces this message with its own error
                // text.
                lblError.Text = ex.Message;
                lblError.ForeColor = Color.Red;
            }

          

            return null;
        }

        /// <summary>
        /// create TCP connection according current settings of connecting mapserver,
        /// overlapped named server.
        /// </summary>
        private void CreateTcpMap()
        {
            // While the state is Changed, every call builds a new connection from the text boxes.
            // Otherwise the existing connection, or the control's own Map, is reused.
            if (this._mapServerState == MapServerState.Changed)
            {
                string ipAddr = this.textBoxAddr.Text;

                // check the port number again
                int portNumber = Convert.ToInt32(textBoxPort.Text, NumberFormatInfo.CurrentInfo);

                _tcpMap = TcpMap.Create(ipAddr, portNumber);

            }
            else
            {
                if (_tcpMap == null)
                {
                    _tcpMap = _mapControl.Map;
                }
            }
        }


        private void ReloadMapNames()
        {
            // Called from the worker thread started by btnValidate_Click, this posts itself to the
            // dialog's thread and returns. GetMapNames and its server calls therefore run on the
            // dialog's thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ThreadStart(ReloadMapNames));
                return;
            }

            // A filled list means the server was already queried since the last address or port
            // edit, because those edits empty the list, so no new request is made.
            if (cmbMapNames.Items.Count > 0)
            {
                lblError.Text = "Connecting server succeeded.";
                lblError.ForeColor = Color.Black;
            }
            else
            {
                string[] mapnames = this.GetMapNames();
                if (mapnames.Length > 0)
                {
                    lblError.Text = "Connecting server succeeded.";
                    lblError.ForeColor = Color.Black;

                    cmbMapNames.Items.AddRange(mapnames);
                    // select by default the first map
                    cmbMapNames.SelectedItem = cmbMapNames.Items[0];
                    cmbMapNames.Refresh();
                }
                else
                {
                    lblError.Text = "Connecting server failed!";
                    lblError.ForeColor = Color.Red;
                    cmbMapNames.Items.Clear();
                    cmbMapNames.SelectedItem = "";
                    cmbMapNames.Refresh();
                }
            }
        }

        private string[] GetMapNames()
        {
            string[] mapnames = null;
            // If either box is empty, no request is made and an empty array is returned.
            if (this.textBoxAddr.Text.Length > 0 && this.textBoxPort.Text.Length > 0)
            {
                try
                {
                    int port = Int32.Parse(textBoxPort.Text, NumberFormatInfo.CurrentInfo);
                    string addr = this.textBoxAddr.Text;

                    // A comma-separated address is split into several hosts; for example, "hostA,
                    // hostB" gives "hostA" and "hostB". Every entry after the first is trimmed.
                    if(addr.Contains(","))
                    {
                        char[] parameterSeparatorStrings = new char[] { ',' };
                        string[] ipAddrs = addr.Split(parameterSeparatorStrings);

                        for (Int32 i = 0; i < ipAddrs.Length; i++)
                        {
                            if (i != 0)
                                ipAddrs[i] = ipAddrs[i].Trim();
                        }

                        // Ports of 10000 and above ask ClientAppBalancer over TCP for the map
                        // list, while lower ports use the connection from CreateTcpMap.
                        if (port >= 10000)
                        {
                            //if port >= 10000 then use remote service
                            mapnames = Web.ClientAppBalancer.Instance.GetRemoteMapList(RemotingProtocol.Tcp, ipAddrs, port);
                        }
                        else
                        {
                            //use the old local service
                            CreateTcpMap();
                            if (_tcpMap != null)
                            {
                                mapnames = this._tcpMap.GetMapNames();
                            }
                        }
                    }
                    else
                    {
                        if (port >= 10000)
                        {
                            //if port >= 10000 then use remote service
                            mapnames = Web.ClientAppBalancer.Instance.GetRemoteMapList(RemotingProtocol.Tcp, addr, port);
                        }
                        else
                        {
                            //use the old local service
                            CreateTcpMap();
                            if (_tcpMap != null)
                            {
                                mapnames = this._tcpMap.GetMapNames();
                            }
                        }
                    }
                }
                catch {  }
            }

            // Never returns null, because ReloadMapNames reads Length directly.
            if (mapnames == null)
            {
                mapnames = new String[] { };
            }

            return mapnames;
        }

        /// <summary>
        /// clean combobox items
        /// </summary>
        private void ClearMapNames()
        {
            if (cmbMapNames.Items.Count > 0)
            {
                cmbMapNames.Items.Clear();
            }

            cmbMapNames.Refresh();

        }


        private void MapControlEditorForm_Closing(object sender, CancelEventArgs e)
        {
            // Every close request is allowed.
            e.Cancel = false;
        }

        #endregion private methods

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Marks the link visited and hands its text, the current image URL, to Process.Start,
        /// which opens it with the default handler.
        /// </summary>
        private void VisitLink(LinkLabel linkLabel)
        {

            // Change the color of the link text by setting LinkVisited 
            // to true.
            linkLabel.LinkVisited = true;
            //Call the Process.Start method to open the default browser 
            //with a URL:
            System.Diagnostics.Process.Start(linkLabel.Text);
        }

        private bool ReloadMapImage(string mapUrl)
        {
            // The downloaded image goes straight into the picture box, and the link shows the URL
            // even when no image came back.
            this.pictureBox1.Image = DesignerUtility.GetImageFromUrl(mapUrl);
            this.linkLabel1.Text = mapUrl;
            // The return value tells btnPreview_Click which status text to show.
            if(this.pictureBox1.Image==null)
            {
            	return false;
            }
            return true;
        }

        private bool FormsControlsEnabled
        {
            // The getter reports only btnPreview's state; the setter also switches the cursor and
            // the other inputs.
            get { return this.btnPreview.Enabled; }
            set
            {
                if (value == false)
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
                // 设置系统面板
                this.btnOk.Enabled = value;
                this.btnPreview.Enabled = value;
                this.cmbMapNames.Enabled = value;
                this.textBoxAddr.Enabled = value;
                this.textBoxPort.Enabled = value;
            }
        }

        private void linkLabel1_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click copies the URL to the clipboard, and passing true keeps it there after
            // the process exits. Any other button opens the URL through VisitLink.
            LinkLabel ll = (LinkLabel)sender;
            // when mouse right-clicked copy text to clipboard
            if (e.Button == MouseButtons.Right)
            {
                Clipboard.SetDataObject(ll.Text, true);            
            }
            else
            {
                if (ll.Text != null)
                {
                    VisitLink(ll);
                }
            }
        }

        #endregion methods
    }
}
