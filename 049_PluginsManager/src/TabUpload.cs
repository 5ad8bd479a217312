/*
 * Provides the upload tab where a user fills in details for a local plugin package and submits it
 * either as a new plugin or as an update to one of their certified server plugins. Form state
 * lives in an UploadData object bound to _OutGrid. That object is rebuilt on load, on switching to
 * upload-new and on restoring a saved UploadInfo, and background picture loading compares against
 * it to drop stale results. SaveUploadInfo writes the form into the transport list and its file,
 * and runs from the Save button, on commit and on unload. Commit validates with CheckCommitEnable,
 * calls the web API, then starts the upload and returns to the list tab.
 */
namespace PluginsManager
{
    using Microsoft.Win32;
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using System.Xml;

    public partial class TabUpload : UserControl
    {
        /// <summary>
        /// Replaced in UserControl_Loaded and on switching to upload-new; ShowServerPictures
        /// compares it by reference to tell whether its results are still wanted.
        /// </summary>
        private UploadData m_uploadData = null;
        private Plugin m_plugin = null;
        /// <summary>
        /// Server details of the plugin chosen for update; null until a selection loads them, and
        /// while null an update commit fails validation.
        /// </summary>
        private PluginDetailInfo m_detailInfo = null;
        private string m_packagePath = "";
        private bool m_saveInfoWhenUnload = true;

        public TabUpload(Plugin plugin, string packagePath)
        {
            this.InitializeComponent();
            // Edits to ID, Caption and Description go to the Clone() result, not to the instance
            // the caller passed.
            this.m_plugin = plugin.Clone();
            this.m_packagePath = packagePath;
            this.m_saveInfoWhenUnload = true;
            // The preview list holds five slots here, and ShowLocalPictures and ShowServerPictures
            // rebuild the same five.
            for (int i = 0; i < 5; i++)
            {
                this.m_listBoxPreview.Items.Add(new PrevewImageControl());
            }
            // This instance mostly carries LogoPath into UserControl_Loaded, which replaces it
            // with a fresh UploadData keeping only that path.
            this.m_uploadData = new UploadData();
            // The logo is shown only when a path is set and the file exists; a load failure is
            // logged and leaves the image as it was.
            if ((this.m_plugin.PluginInfo.LogoLocalPath.Length > 0) && File.Exists(this.m_plugin.PluginInfo.LogoLocalPath))
            {
                try
                {
                    this.m_uploadData.LogoPath = this.m_plugin.PluginInfo.LogoLocalPath;
                    BitmapImage logoBitmap = new BitmapImage();
                    logoBitmap.BeginInit();
                    logoBitmap.UriSource = new Uri(this.m_plugin.PluginInfo.LogoLocalPath, UriKind.Absolute);
                    logoBitmap.EndInit();
                    this.m_imageLogo.Source = logoBitmap;
                }
                catch (Exception exception)
                {
                    _Toolkit.OutputLog(exception);
                }
            }
            this.InitCatalogCombobox();
        }

        private UploadInfo SaveUploadInfo()
        {
            UploadInfo info = null;
            try
            {
                // Rebuilt from the slots on each save and empty slots are skipped, so with the
                // first and third slots filled the list has two items, which ShowLocalPictures
                // later puts back into the first two slots.
                this.m_uploadData.PreviewPicturePaths.Clear();
                foreach (PrevewImageControl image in this.m_listBoxPreview.Items)
                {
                    if (image.ImagePath.Length > 0)
                    {
                        this.m_uploadData.PreviewPicturePaths.Add(image.ImagePath);
                    }
                }
                this.m_uploadData.UserID = _Config.User.ID;
                this.m_uploadData.PluginName = this.m_plugin.PluginInfo.Name;
                // Reverse lookup from the shown catalog name to its key; the first key whose name
                // matches wins, and with no match CatalogID keeps whatever it held.
                foreach (string key in _WebAPIs.CatalogList.Keys)
                {
                    if (_WebAPIs.CatalogList[key] == this.m_comboBoxCatalog.Text)
                    {
                        this.m_uploadData.CatalogID = key;
                        break;
                    }
                }
                // Neither Share nor Free checked counts as beta.
                if (this.m_RadioButtonShare.IsChecked == true)
                {
                    this.m_uploadData.PluginType = PluginType.share;
                }
                else if (this.m_RadioButtonFree.IsChecked == true)
                {
                    this.m_uploadData.PluginType = PluginType.free;
                }
                else
                {
                    this.m_uploadData.PluginType = PluginType.beta;
                }
                this.m_uploadData.UserID = _Config.User.ID;
                this.m_uploadData.FileName = this.m_packagePath;
                // Caption and Description flow from the bound form into the plugin clone before it
                // is wrapped in the UploadInfo.
                this.m_plugin.PluginInfo.Caption = this.m_uploadData.PluginCaption;
                this.m_plugin.PluginInfo.Description = this.m_uploadData.Description;
                info = new UploadInfo(this.m_plugin, this.m_uploadData);
                // The entry under this plugin name is removed before the new UploadInfo is added,
                // and the whole list is written to the file afterwards.
                ManagerApp.ListManager.Transport.UploadInfos.Remove(this.m_plugin.PluginInfo.Name);
                ManagerApp.ListManager.Transport.UploadInfos.Add(info);
                // The ReleasePlugins indexer yields null for an unknown name here, so the plugin
                // is added only when no release entry has that name.
                if (ManagerApp.ListManager.ReleasePlugins[this.m_plugin.PluginInfo.Name] == null)
                {
                    ManagerApp.ListManager.ReleasePlugins.Add(this.m_plugin);
                }
                ManagerApp.ListManager.Transport.ToFile(_Config.cfg_TransListFile);
            }
            catch (Exception exception)
            {
                // A failure before the UploadInfo is built leaves the result null; a later
                // failure, such as in the file write, is logged but the built info is still
                // returned.
                _Toolkit.OutputLog(exception);
            }
            return info;
        }

        private void m_buttonSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Status text appears only when SaveUploadInfo returned an UploadInfo.
                if (this.SaveUploadInfo() != null)
                {
                    ManagerApp.WindowMain.SetStatusBarText(PluginsManager.Properties.Resources.String_SaveUploadInfo, false);
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
        }

        private bool CheckCommitEnable()
        {
            bool enable = false;
            try
            {
                // Checks run in the order caption, description, version, and only the first
                // failure is reported; enable stays false for every failing case.
                if ((this.m_uploadData.PluginCaption == null) || (this.m_uploadData.PluginCaption.Length == 0))
                {
                    MessageBox.Show(PluginsManager.Properties.Resources.String_InputTitle, PluginsManager.Properties.Resources.String_Title);
                }
                else if ((this.m_uploadData.Description == null) || (this.m_uploadData.Description.Length == 0))
                {
                    MessageBox.Show(PluginsManager.Properties.Resources.String_InputDescription, PluginsManager.Properties.Resources.String_Title);
                }
                else
                {
                    Version version = null;
                    try
                    {
                        // A string that Version cannot parse, such as "1.x", leaves version null
                        // and fails the check below.
                        version = new Version(this.m_uploadData.Version);
                    }
                    catch
                    {
                    }
                    // In update mode the version must exceed the server's: against 1.2, "1.2" and
                    // "1.1.9" fail while "1.2.1" passes, and with no server details loaded it
                    // fails. New uploads need only a parsable version.
                    if ((version == null) || (((bool)this.m_radioButtonUpdate.IsChecked) && ((this.m_detailInfo == null) || (version <= this.m_detailInfo.Version))))
                    {
                        MessageBox.Show(PluginsManager.Properties.Resources.String_VersionWrong, PluginsManager.Properties.Resources.String_Title);
                    }
                    else
                    {
                        enable = true;
                    }
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
            return enable;
        }

        private void m_buttonCommit_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is sent unless validation passed, and the validation has already shown the
            // reason for a refusal.
            if (this.CheckCommitEnable())
            {
                string webContent;
                if ((bool)this.m_radioButtonUpdate.IsChecked)
                {
                    // The update request targets the selected server plugin's ID, and success is
                    // judged from the reply by IsSuccessResult.
                    string uploadInfoUrl = _WebAPIs.GetUpdateInfoUrl(this.m_uploadData, this.m_detailInfo.ID);
                    webContent = _Toolkit.GetWebContent(uploadInfoUrl, _Config.User.Cookie);
                    if (_WebAPIs.IsSuccessResult(webContent))
                    {
                        // The server ID, caption and description are set on the clone before
                        // SaveUploadInfo so the stored UploadInfo carries them.
                        this.m_plugin.PluginInfo.ID = this.m_detailInfo.ID;
                        this.m_plugin.PluginInfo.Caption = this.m_uploadData.PluginCaption;
                        this.m_plugin.PluginInfo.Description = this.m_uploadData.Description;
                        UploadInfo info = this.SaveUploadInfo();
                        // IsUpdate is set after SaveUploadInfo builds the info and before
                        // InitializeUpload and Start.
                        info.IsUpdate = true;
                        info.InitializeUpload();
                        info.Start();
                        // Cleared across the switch to the list tab so the unload handler does not
                        // call SaveUploadInfo, which would replace the just-started UploadInfo
                        // with a new one.
                        this.m_saveInfoWhenUnload = false;
                        ManagerApp.WindowMain.SetStatusBarText(string.Format(PluginsManager.Properties.Resources.String_NewUpload, this.m_plugin.PluginInfo.Name), false);
                        ManagerApp.WindowMain.SetTab(TabType.List);
                        ManagerApp.WindowMain.RefreshListBox(false);
                        this.m_saveInfoWhenUnload = true;
                    }
                }
                else
                {
                    this.m_uploadData.UserID = _Config.User.ID;
                    this.m_uploadData.PluginName = this.m_plugin.PluginInfo.Name;
                    string uploadInfoUrl = _WebAPIs.GetUploadInfoUrl(this.m_uploadData);
                    webContent = _Toolkit.GetWebContent(uploadInfoUrl, _Config.User.Cookie);
                    // The reply must be non-empty and contain the text "id" before it is parsed as
                    // XML; otherwise the commit stops with no message.
                    if ((webContent.Length > 0) && webContent.Contains("id"))
                    {
                        XmlDocument doc = new XmlDocument();
                        int id;
                        try
                        {
                            doc.InnerXml = webContent;
                            // The element holding "id" is read from the document's root element.
                            id = int.Parse(doc.DocumentElement["id"].InnerText);
                        }
                        catch (Exception exception)
                        {
                            _Toolkit.OutputLog(exception);
                            // A reply that is not XML or lacks a numeric id element is logged and
                            // ends the commit before anything is saved.
                            return;
                        }
                        // The new server ID becomes the plugin's ID; from here the steps match the
                        // update branch, with IsUpdate false.
                        this.m_plugin.PluginInfo.ID = id;
                        this.m_plugin.PluginInfo.Caption = this.m_uploadData.PluginCaption;
                        this.m_plugin.PluginInfo.Description = this.m_uploadData.Description;
                        UploadInfo info = this.SaveUploadInfo();
                        info.IsUpdate = false;
                        info.InitializeUpload();
                        info.Start();
                        this.m_saveInfoWhenUnload = false;
                        ManagerApp.WindowMain.SetStatusBarText(string.Format(PluginsManager.Properties.Resources.String_NewUpload, this.m_plugin.PluginInfo.Name), false);
                        ManagerApp.WindowMain.SetTab(TabType.List);
                        ManagerApp.WindowMain.RefreshListBox(false);
                        this.m_saveInfoWhenUnload = true;
                    }
                }
            }
        }

        private void m_buttonReturn_Click(object sender, RoutedEventArgs e)
        {
            // Goes back to the list tab without calling SaveUploadInfo itself.
            ManagerApp.WindowMain.SetTab(TabType.List);
            ManagerApp.WindowMain.RefreshListBox(false);
        }

        private void m_buttonUploadLogo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenFileDialog fileDlg = new OpenFileDialog
                {
                    Filter = PluginsManager.Properties.Resources.String_LogoOpenfileDlg
                };
                // A cancelled dialog returns false and leaves the logo and LogoPath unchanged.
                if (fileDlg.ShowDialog().Value)
                {
                    // The path is stored before the bitmap loads, so if loading then throws, the
                    // path stays recorded while the error is logged.
                    this.m_uploadData.LogoPath = fileDlg.FileName;
                    BitmapImage myBitmapImage = new BitmapImage();
                    myBitmapImage.BeginInit();
                    myBitmapImage.UriSource = new Uri(fileDlg.FileName, UriKind.Absolute);
                    myBitmapImage.EndInit();
                    this.m_imageLogo.Source = myBitmapImage;
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ManagerApp.WindowMain.Cursor = Cursors.Wait;
                // Row 1's height doubles as the mode flag: 100 means update mode is already shown,
                // so checking Update again changes nothing.
                if (sender == this.m_radioButtonUpdate)
                {
                    if (this._OutGrid.RowDefinitions[1].Height.Value != 100.0)
                    {
                        // Expanding adds 100 to both the control and the grid heights; the
                        // upload-new branch subtracts the same amount, keeping them in step.
                        this._OutGrid.RowDefinitions[1].Height = new GridLength(100.0);
                        base.Height += 100.0;
                        this._OutGrid.Height += 100.0;
                        this.m_comboBoxPlugin.Items.Clear();
                        // Only the user's uploads whose Certify equals 1 are offered for update.
                        string userUploadList = _WebAPIs.GetUserUploadList(_Config.User.ID, false, true);
                        if (userUploadList.Length > 0)
                        {
                            Plugins plugins = new Plugins();
                            plugins.FromXml(userUploadList);
                            foreach (Plugin plugin in plugins)
                            {
                                if (plugin.PluginInfo.Certify == 1)
                                {
                                    this.m_comboBoxPlugin.Items.Add(plugin.PluginInfo);
                                }
                            }
                        }
                        // With nothing to update, checking Upload New re-enters this handler,
                        // which collapses the row again because its height is already 100.
                        if (this.m_comboBoxPlugin.Items.Count == 0)
                        {
                            MessageBox.Show(PluginsManager.Properties.Resources.String_Msg_Plug);
                            this.m_radioButtonUploadNew.IsChecked = true;
                        }
                        else
                        {
                            this.m_comboBoxPlugin.IsEnabled = true;
                            // Selecting the first item raises SelectionChanged, which loads that
                            // plugin's server details into the form.
                            this.m_comboBoxPlugin.SelectedIndex = 0;
                        }
                        // Returning here skips the upload-new branch for this call.
                        return;
                    }
                }
                // Leaving update mode starts a fresh UploadData bound to the grid, so fields
                // loaded from a server plugin are dropped and UpdatePluginID is 0.
                if (sender == this.m_radioButtonUploadNew && this._OutGrid.RowDefinitions[1].Height.Value == 100.0)
                {
                    this.m_comboBoxPlugin.IsEnabled = false;
                    this._OutGrid.RowDefinitions[1].Height = new GridLength(0.0);
                    base.Height -= 100.0;
                    this._OutGrid.Height -= 100.0;
                    this.m_uploadData = new UploadData();
                    this._OutGrid.DataContext = this.m_uploadData;
                    this.m_uploadData.UpdatePluginID = 0;
                    this.ShowLocalPictures();
                    this.SetUIInfo();
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
            finally
            {
                ManagerApp.WindowMain.Cursor = Cursors.Arrow;
            }
        }

        private void InitCatalogCombobox()
        {
            try
            {
                // The catalog list is loaded only when empty; names are added in key order and the
                // first is selected, and SaveUploadInfo maps the chosen name back to its key.
                if (_WebAPIs.CatalogList.Keys.Count == 0)
                {
                    _WebAPIs.InitCagalogList(true);
                }
                this.m_comboBoxCatalog.Items.Clear();
                foreach (string catalogKey in _WebAPIs.CatalogList.Keys)
                {
                    this.m_comboBoxCatalog.Items.Add(_WebAPIs.CatalogList[catalogKey]);
                }
                if (this.m_comboBoxCatalog.Items.Count > 0)
                {
                    this.m_comboBoxCatalog.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
        }

        /// <summary>
        /// Clicking the logo image behaves the same as the upload-logo button.
        /// </summary>
        private void m_imageLogo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                OpenFileDialog fileDlg = new OpenFileDialog
                {
                    Filter = PluginsManager.Properties.Resources.String_LogoOpenfileDlg
                };
                if (fileDlg.ShowDialog().Value)
                {
                    this.m_uploadData.LogoPath = fileDlg.FileName;
                    BitmapImage logoBitmap = new BitmapImage();
                    logoBitmap.BeginInit();
                    logoBitmap.UriSource = new Uri(fileDlg.FileName, UriKind.Absolute);
                    logoBitmap.EndInit();
                    this.m_imageLogo.Source = logoBitmap;
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
        }
        private void m_comboBoxPlugin_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ManagerApp.WindowMain.Cursor = Cursors.Wait;
            try
            {
                // Only a PluginInfo added to the selection is handled; a cleared selection changes
                // nothing.
                if ((e.AddedItems.Count > 0) && (e.AddedItems[0] is PluginInfo))
                {
                    PluginInfo info = e.AddedItems[0] as PluginInfo;
                    // An empty reply leaves the form and m_detailInfo as they were, apart from
                    // UpdatePluginID.
                    string infoConfig = _WebAPIs.GetInfo(info.ID, true);
                    if (this.m_uploadData != null)
                    {
                        this.m_uploadData.UpdatePluginID = info.ID;
                    }
                    if (infoConfig.Length > 0)
                    {
                        // The server's text fields, catalog and version are copied into the bound
                        // UploadData so the form starts from the published values.
                        this.m_detailInfo = new PluginDetailInfo();
                        this.m_detailInfo.FromConfig(infoConfig);
                        this.m_uploadData.Description = this.m_detailInfo.Description;
                        this.m_uploadData.Detail = this.m_detailInfo.Detail;
                        this.m_uploadData.KeyWords = this.m_detailInfo.KeyWords;
                        this.m_uploadData.PluginCaption = this.m_detailInfo.Caption;
                        this.m_uploadData.PluginName = this.m_detailInfo.Name;
                        this.m_uploadData.UpdateContent = this.m_detailInfo.UpdateContent;
                        this.m_uploadData.CatalogID = this.m_detailInfo.CatalogID;
                        // The version is stored as text, which CheckCommitEnable later parses and
                        // compares with m_detailInfo.Version.
                        this.m_uploadData.Version = (this.m_detailInfo.Version.Clone() as Version).ToString();
                        if (this.m_comboBoxCatalog.Items.Count > 0)
                        {
                            this.m_comboBoxCatalog.SelectedItem = _WebAPIs.CatalogList[this.m_uploadData.CatalogID];
                        }
                        this.SetUIInfo();
                        // The current UploadData and details are captured so the worker thread can
                        // later tell whether the user has since changed the selection or mode.
                        UploadData uploadData = this.m_uploadData;
                        PluginDetailInfo detailInfo = this.m_detailInfo;
                        // Pictures download on a separate thread; ShowServerPictures sends its UI
                        // changes back through the Dispatcher.
                        Thread thread = new Thread(() => this.ShowServerPictures(uploadData, detailInfo));
                        thread.Start();
                    }
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
            ManagerApp.WindowMain.Cursor = Cursors.Arrow;
        }

        private void SetUIInfo()
        {
            try
            {
                // The radios follow PluginType; any value besides share and free checks Beta,
                // matching how SaveUploadInfo reads them.
                if (this.m_uploadData.PluginType == PluginType.share)
                {
                    this.m_RadioButtonShare.IsChecked = true;
                }
                else if (this.m_uploadData.PluginType == PluginType.free)
                {
                    this.m_RadioButtonFree.IsChecked = true;
                }
                else
                {
                    this.m_RadioButtonBeta.IsChecked = true;
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
        }

        private void ShowServerPictures(UploadData uploadData, PluginDetailInfo detailInfo)
        {
            try
            {
                // Runs on a worker thread. An empty logo path falls back to the bundled
                // itemlogo.png resource.
                string logoPath = _Toolkit.SaveLogo(detailInfo.ID);
                Uri logoUri = new Uri("pack://application:,,,/Resources/itemlogo.png", UriKind.Absolute);
                if (logoPath.Length > 0)
                {
                    logoUri = new Uri(logoPath, UriKind.Absolute);
                }
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.UriSource = logoUri;
                bitmap.EndInit();
                // Freezing lets the bitmap built on this thread be used by the UI thread.
                bitmap.Freeze();
                PrevewImageControl[] controls = new PrevewImageControl[5];
                // Invoke blocks until the UI step finishes; that step clears the previews and
                // creates five new slots only if uploadData and detailInfo are still the current
                // ones.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (ThreadStart)delegate
                {
                    try
                    {
                        if ((this.m_uploadData != uploadData) || (this.m_detailInfo != detailInfo))
                        {
                            return;
                        }
                        uploadData.LogoPath = logoPath;
                        this.m_imageLogo.Source = bitmap;
                        this.m_listBoxPreview.Items.Clear();
                        for (int m = 0; m < 5; m++)
                        {
                            controls[m] = new PrevewImageControl();
                            this.m_listBoxPreview.Items.Add(controls[m]);
                        }
                    }
                    catch (Exception ex)
                    {
                        _Toolkit.OutputLog(ex);
                    }
                });
                // An empty first slot means the UI step bailed out or failed, so no previews are
                // downloaded.
                if (controls[0] == null)
                {
                    return;
                }
                for (int i = 0; i < 5; i++)
                {
                    // Server previews are numbered 1 to 5 while the slots are 0 to 4; an empty
                    // path leaves that slot blank.
                    string picturePath = _Toolkit.SavePreview(detailInfo.ID, i + 1);
                    if (picturePath.Length > 0)
                    {
                        PrevewImageControl control = controls[i];
                        control.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (ThreadStart)delegate
                        {
                            // Each picture is applied on the UI thread only if the form still uses
                            // the same data and the slot is still in the list, so a stale download
                            // is dropped.
                            if ((this.m_uploadData == uploadData) && (this.m_detailInfo == detailInfo) && this.m_listBoxPreview.Items.Contains(control))
                            {
                                control.ImagePath = picturePath;
                            }

                        });
                    }
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
        }

        private void ShowLocalPictures()
        {
            try
            {
                // The bundled itemlogo.png is used when no logo path is set.
                Uri logoUri = new Uri("pack://application:,,,/Resources/itemlogo.png", UriKind.Absolute);
                if (this.m_uploadData.LogoPath.Length > 0)
                {
                    logoUri = new Uri(this.m_uploadData.LogoPath, UriKind.Absolute);
                }
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.UriSource = logoUri;
                bitmap.EndInit();
                bitmap.Freeze();
                this.m_imageLogo.Source = bitmap;
                this.m_listBoxPreview.Items.Clear();
                // Five empty slots are rebuilt, then stored preview paths fill them by position;
                // empty paths leave a slot blank.
                for (int j = 0; j < 5; j++)
                {
                    this.m_listBoxPreview.Items.Add(new PrevewImageControl());
                }
                for (int i = 0; i < this.m_uploadData.PreviewPicturePaths.Count; i++)
                {
                    string picturePath = this.m_uploadData.PreviewPicturePaths[i];
                    if (picturePath.Length > 0)
                    {
                        PrevewImageControl control = this.m_listBoxPreview.Items[i] as PrevewImageControl;
                        control.ImagePath = picturePath;
                    }
                }
            }
            catch (Exception exception)
            {
                _Toolkit.OutputLog(exception);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The logo path from the constructor is carried over into a fresh UploadData tied to
            // this package path.
            string logoPath = this.m_uploadData.LogoPath;
            this.m_uploadData = new UploadData();
            this.m_uploadData.LogoPath = logoPath;
            m_uploadData.FileName = this.m_packagePath;
            // A saved entry for this plugin name is restored only when it exists, holds data and
            // has not begun uploading.
            UploadInfo info = ManagerApp.ListManager.Transport.UploadInfos[this.m_plugin.PluginInfo.Name];
            if ((info != null) && (info.UploadData != null) && !info.IsBeginUpload)
            {
                // A saved update made by the current user switches to update mode, which fills the
                // plugin list, then reselects the plugin by ID; selecting it loads server details.
                if ((info.UploadData.UpdatePluginID > 0) && (info.UploadData.UserID == _Config.User.ID))
                {
                    this.m_radioButtonUpdate.IsChecked = true;
                    foreach (PluginInfo info2 in this.m_comboBoxPlugin.Items)
                    {
                        if (info2.ID == info.UploadData.UpdatePluginID)
                        {
                            this.m_comboBoxPlugin.SelectedItem = info2;
                            break;
                        }
                    }
                }
                // The saved data then replaces what the selection loaded, and because the worker
                // thread captured the replaced object, its picture results are discarded.
                this.m_uploadData = info.UploadData;
                this.m_uploadData.FileName = this.m_packagePath;
                this.ShowLocalPictures();
                this.SetUIInfo();
            }
            // Binding happens last so the grid shows whichever UploadData ended up current.
            this._OutGrid.DataContext = this.m_uploadData;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unloaded saves only when m_saveInfoWhenUnload is true; it is false in this class
            // only during the tab switch after a successful commit.
            if (this.m_saveInfoWhenUnload)
            {
                this.SaveUploadInfo();
            }
        }
    }
}
