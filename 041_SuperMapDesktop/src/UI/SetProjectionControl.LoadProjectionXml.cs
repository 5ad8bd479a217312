/*
 * Loads a projection definition XML file, turns its projected and geographic coordinate-system
 * definitions into nested dictionaries keyed first by group caption and then by coordinate-system
 * caption, and builds the tree, favorites and menus that browse them. LoadProjectionXml fills
 * m_xmlDoc. The Build*Dictionary methods read it into m_prjDictionary, m_geoDictionary and
 * m_geoUserDefinedDictionary, and InitializeTreeView then adds one group node per dictionary key,
 * so this order of calls matters. A selected list row is mapped back through the same dictionaries
 * to build a PrjCoordSys. Each method with a body catches and discards every exception, so a
 * failure leaves fields partly filled instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using System.Xml;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 投影坐标系设置控件
    /// </summary>
    internal partial class SetProjectionControl:UIUserControl
    {
        #region 采用递归填充我的最爱节点

        /// <summary>
        /// Recursively copies only the folder entries of nodes under treeNode. A node qualifies
        /// when it has children or its Tag path has no extension, so a childless node whose Tag has
        /// an extension is skipped. Each copy keeps the source Tag and Text, gets the favorites
        /// context menu and is filled from the source node's own children, which preserves depth. A
        /// null Tag throws inside the loop, but the catch sits outside it, so the remaining
        /// siblings at that level are skipped.
        /// </summary>
        private void GetTreeNodeFolder(TreeNode treeNode, TreeNodeCollection nodes)
        {
            try
            {
                TreeNode favoriteNode;
                foreach (TreeNode node in nodes)
                {
                    // Short-circuit order matters: a node with children is taken without reading
                    // its Tag, and only childless nodes have their Tag extension examined.
                    if (node.Nodes.Count > 0 || Path.GetExtension(node.Tag.ToString()).Length == 0)
                    {
                        favoriteNode = new TreeNode();
                        favoriteNode.Tag = node.Tag;
                        favoriteNode.Text = node.Text;
                        favoriteNode.Name = ControlsResources.String_Favorite;
                        favoriteNode.ImageIndex = 4;//表示条目前面的文件夹标志
                        favoriteNode.SelectedImageIndex = 4;
                        favoriteNode.ContextMenuStrip = this.m_contextMenuStripFavorite;
                        treeNode.Nodes.Add(favoriteNode);
                        // The recursion attaches results under the copy just added, not under
                        // treeNode, so the copy mirrors the nesting of the source node.
                        GetTreeNodeFolder(favoriteNode, node.Nodes);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 初始化FavoriteTree
        /// </summary>
        private void InitializeMyFavoriteTree()
        {
            // Builds the favorites root from the tree read from disk. When the read returns null,
            // nothing is added and m_favoriteFolder keeps whatever value it held before.
            try
            {
                #region 将我的最爱文件夹下的信息填充到Treeview中
                this.m_FavoriteTree = _LoadMyFavoritePrjCoordSys.GetMyFavoritePrjCoordSysListFromDisk();
                if (this.m_FavoriteTree != null)
                {
                    // m_favoriteFolder is a field, so the root stays reachable after this method
                    // returns; it uses image 8, while nested folders made by GetTreeNodeFolder use
                    // 4.
                    m_favoriteFolder = new TreeNode();
                    m_favoriteFolder.Tag = this.m_FavoriteTree.Tag;
                    m_favoriteFolder.Text = this.m_FavoriteTree.Text;
                    m_favoriteFolder.Name = ControlsResources.String_Favorite;
                    m_favoriteFolder.ImageIndex = 8;//表示条目前面的文件夹标志
                    m_favoriteFolder.SelectedImageIndex = 8;

                    GetTreeNodeFolder(m_favoriteFolder, m_FavoriteTree.Nodes);//从xml文件中读取出Favorite的节点存入treenode

                    // Appended after any roots already present. InitializeTreeView clears all root
                    // nodes, so running it after this method would remove the favorites root
                    // again.
                    m_treeView.Nodes.Add(m_favoriteFolder);
                }
                #endregion
            }
            catch
            {
            }
        }
        #endregion

        #region 采用递归算法来处理它
        /// <summary>
        /// 填充我的最爱
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="items"></param>
        private void InitializeFavoriteMenuItems(TreeNode parentNode, ToolStripItemCollection items)
        {
            // Mirrors a tree node as a menu item in items. A node with children becomes a submenu
            // item whose DropDownItems receive each child recursively, and a childless node
            // becomes a leaf. Every item's Tag holds its TreeNode, which the click and hover
            // handlers read back. A leaf whose Tag has no extension is shown as an empty folder
            // with no handlers; one with an extension is treated as a projection file path.
            try
            {
                if (parentNode.Nodes.Count > 0)
                {
                    ToolStripMenuItem favoriteFolderMenuItem = new ToolStripMenuItem(parentNode.Text);
                    favoriteFolderMenuItem.Tag = parentNode;
                    favoriteFolderMenuItem.Image = this.m_imageList16.Images[4];
                    // The submenu item is added to items before its children are built, and the
                    // children then go into its DropDownItems rather than into items.
                    items.Add(favoriteFolderMenuItem);
                    foreach (TreeNode node in parentNode.Nodes)
                    {
                        //将数节点下的子节点加到filefolder的子节点，遍历完之后在嵌套到后面的菜单项中
                        InitializeFavoriteMenuItems(node, favoriteFolderMenuItem.DropDownItems);
                    }
                }
                else
                {
                    ToolStripMenuItem favoriteMenuItem = new ToolStripMenuItem(parentNode.Text);
                    favoriteMenuItem.Tag = parentNode;
                    // Length < 1 means Path.GetExtension found no extension, e.g. "Folder" gives
                    // "" while "a.b" gives ".b".
                    if (Path.GetExtension(parentNode.Tag.ToString()).Length < 1)
                    {
                        favoriteMenuItem.Image = this.m_imageList16.Images[4];
                    }
                    else
                    {
                        favoriteMenuItem.Image = this.m_imageList16.Images[7];

                        // The tooltip shows the full file path kept in the node's Tag.
                        favoriteMenuItem.ToolTipText = parentNode.Tag.ToString();
                        // Handlers are attached only to file leaves, so hovering a folder item
                        // never tries to read a file.
                        favoriteMenuItem.Click += new EventHandler(toolPrjMenuItem_Click);
                        favoriteMenuItem.MouseHover += new EventHandler(toolPrjMenuItem_MouseHover);
                    }
                    items.Add(favoriteMenuItem);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移动到投影系
        /// 获取tag对应的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void toolPrjMenuItem_MouseHover(object sender, EventArgs e)
        {
            // Reads the TreeNode from the menu item's Tag and loads the coordinate system from the
            // file path stored in that node's Tag, then shows it under the node's text. Any
            // failure, such as an unreadable file or a sender that is not a ToolStripMenuItem, is
            // swallowed and nothing is shown.
            try
            {
                ToolStripMenuItem menu = sender as ToolStripMenuItem;
                TreeNode node = menu.Tag as TreeNode;

                PrjCoordSys prjCorrSys = PrjCoordSysWrap.GetPrjCoordSysFromFile(node.Tag.ToString());
                this.ShowProjectionInformation(prjCorrSys, node.Text);
            }
            catch
            {
            }
        }
        /// <summary>
        ///单击事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void toolPrjMenuItem_Click(object sender, EventArgs e)
        {
            // Resolves the clicked item's TreeNode the same way as the hover handler and reads the
            // projection file named by its Tag.
            try
            {
                ToolStripMenuItem menu = sender as ToolStripMenuItem;
                TreeNode node = menu.Tag as TreeNode;
                PrjCoordSysWrap.GetPrjCoordSysFromFile(node.Tag.ToString());
            }
            catch
            {
            }
        }
        #endregion

        #region listview事件处理函数
        /// <summary>
        /// Virtual-mode callback: the list view asks for the row at e.ItemIndex and receives it
        /// from m_listViewItems, so that list must hold one item per virtual row. An index out of
        /// range is caught and leaves e.Item unset.
        /// </summary>
        void m_listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                e.Item = m_listViewItems[e.ItemIndex];
            }
            catch
            {
            }
        }

        /// <summary>
        /// No caching is done here; RetrieveVirtualItem reads m_listViewItems directly on every
        /// request.
        /// </summary>
        void m_listView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
        }

        /// <summary>
        /// Answers the list view's search request by scanning m_listViewItems in order and
        /// selecting the first row whose text contains e.Text, ignoring case; for e.Text "utm", a
        /// row named "Zone UTM" matches. The match is scrolled into view and selected here instead
        /// of through e.Index.
        /// </summary>
        void m_listView_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
            try
            {
                foreach (ListViewItem item in m_listViewItems)
                {
                    // e.Text is parsed here as a regular expression, so text that is not a valid
                    // pattern, such as "(", throws before the substring test, and the catch ends
                    // the search with nothing selected.
                    System.Text.RegularExpressions.Regex.Matches(item.Text, e.Text,
                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                    // IndexOf returns -1 only when there is no match. An empty e.Text matches at
                    // position 0, so the first row is selected.
                    if (item.Text.IndexOf(e.Text, StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        m_listViewItems.IndexOf(item);
                        item.EnsureVisible();
                        item.Selected = true;
                        // Stops at the first match, so this handler selects only one row.
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 公共方法
        #region 加载投影文件

        /// <summary>
        /// 加载投影文件
        /// </summary>
        private void LoadProjectionXml()
        {
            // Chooses which projection XML to load. It uses the "default" attribute of the startup
            // configuration's projection element, or the path from
            // _ProjectionLoad.GetProjectionFullName when that value is empty or names no existing
            // file. The chosen path is kept in m_strFileFullName and the parsed tree in m_xmlDoc,
            // which the dictionary builders and SaveProjectionFile read.
            try
            {
                string path = GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
                XmlDocument xmlStartup = new XmlDocument();
                // With XmlResolver set to null, external DTDs and entities referenced by the file
                // are not fetched during Load.
                xmlStartup.XmlResolver = null;
                // If the startup file cannot be loaded, control jumps to the catch before the
                // fallback below, so m_xmlDoc is not set either.
                xmlStartup.Load(path);
                if (xmlStartup != null)
                {
                    XmlNodeList NodeListProjetion = xmlStartup.GetElementsByTagName("projection"); ;
                    // With several projection elements, each pass overwrites the field, so the
                    // last one's default attribute wins. An element without that attribute throws
                    // on .Value, which skips the fallback and the load.
                    for (int i = 0; i < NodeListProjetion.Count; i++)
                    {
                        this.m_strFileFullName = NodeListProjetion[i].Attributes["default"].Value;
                    }
                }
                //如果路径为空或文件不存在 
                if (string.IsNullOrEmpty(this.m_strFileFullName) || System.IO.File.Exists(this.m_strFileFullName) == false)
                {
                    // Also reached when no projection element exists. In that case
                    // m_strFileFullName still holds its earlier value and is kept only if that
                    // file exists.
                    this.m_strFileFullName = _ProjectionLoad.GetProjectionFullName();
                }
                // m_xmlDoc is assigned only here in this control's shown code, and the
                // Build*Dictionary methods read from it.
                this.m_xmlDoc = _ProjectionLoad.LoadXmlDocumentTree(this.m_strFileFullName);
            }
            catch
            {
            }
        }
        #endregion
        #region 构建字段集合

        #region 构筑投影坐标系字典
        /// <summary>
        /// 后面只是处理Arry的值
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="paramsArry"></param>
        private void BuildPrjCoorSysParamsDictionary(XmlNode xmlNode, ProjectionParamsArry paramsArry)
        {
            // Reads one sml:PJCoordSysDefine element into paramsArry by matching each direct
            // child's name. It takes the group caption, the coordinate-system caption and the
            // integer type code, and hands the nested reference-system or geographic sections to
            // the matching Set*ToArry helpers. Children are read in document order, so a repeated
            // element overwrites the earlier value.
            try
            {
                string nodeName = string.Empty;
                string nodeValue = string.Empty;
                // Set before the loop so that a definition without sml:PJGroupCaption lands in a
                // group named "Default".
                paramsArry.GroupCaption = "Default";
                for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                {
                    // Every child is cast to XmlElement. A comment child gives null here and
                    // throws, and the catch abandons the remaining children of this definition.
                    nodeValue = (xmlNode.ChildNodes[i] as XmlElement).InnerText;
                    nodeName = xmlNode.ChildNodes[i].Name;
                    if (nodeName.Equals("sml:PJGroupCaption"))
                    {
                        paramsArry.GroupCaption = nodeValue;
                    }
                    else if (nodeName.Equals("sml:PJCoordSysCaption"))
                    {
                        paramsArry.CoorSysCaption = nodeValue;
                    }
                    else if (nodeName.Equals("sml:PJCoordSysType"))
                    {
                        // Convert.ToInt32 throws on text such as "abc" or "". That also ends
                        // parsing of this definition, while fields read earlier stay set.
                        paramsArry.CoorSysTypeCode = Convert.ToInt32(nodeValue);
                    }
                    else if (nodeName.Equals("sml:CoordinateReferenceSystem"))
                    {
                        XmlNodeList nodeList = xmlNode.ChildNodes[i].ChildNodes;
                        this.SetProjectsCoordinateSystemToArry(paramsArry, nodeList);
                    }
                    else if (nodeName.Equals("sml:GeographicCoordinateSystem"))
                    {
                        XmlNodeList geoCoorSysNodeList = xmlNode.ChildNodes[i].ChildNodes;
                        // Passing false keeps CoorSysTypeCode as read from sml:PJCoordSysType
                        // instead of replacing it with the geographic type code.
                        this.SetGeographicCoordinateSystemToArry(paramsArry, geoCoorSysNodeList, false);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 投影坐标参数
        /// </summary>
        /// <param name="paramsArry"></param>
        /// <param name="parametersNodelist"></param>
        private void SetTenPJParamsToArry(ProjectionParamsArry paramsArry, XmlNodeList parametersNodelist)
        {
            // Copies the projection parameters found among the children of sml:Parameters into
            // paramsArry as raw strings, one field for each of ten recognised element names. Other
            // children are ignored. Nothing is parsed here, so no numeric check happens, and a
            // missing element leaves its field unchanged.
            try
            {               
                for (int j = 0; j < parametersNodelist.Count; j++)
                {
                    if (parametersNodelist[j].Name.Equals("sml:FalseEasting"))
                    {
                        paramsArry.FalseEasting = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:FalseNorthing"))
                    {
                        paramsArry.FalseNorthing = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:CentralMeridian"))
                    {
                        paramsArry.CentralMeridian = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:StandardParallel1"))
                    {
                        paramsArry.StandardParallel1 = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:StandardParallel2"))
                    {
                        paramsArry.StandardParallel2 = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:ScaleFactor"))
                    {
                        paramsArry.ScaleFactor = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:CentralParallel"))
                    {
                        paramsArry.CentralParallel = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:Azimuth"))
                    {
                        paramsArry.Azimuth = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:FirstPointLongitude"))
                    {
                        paramsArry.FirstPointLongitude = parametersNodelist[j].InnerText;
                    }
                    if (parametersNodelist[j].Name.Equals("sml:SecondPointLongitude"))
                    {
                        paramsArry.SecondPointLongitude = parametersNodelist[j].InnerText;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 经度值
        /// </summary>
        /// <param name="paramsArry"></param>
        /// <param name="primeMeridanNodeList"></param>
        private void SetPrimeMeridianToArry(ProjectionParamsArry paramsArry, XmlNodeList primeMeridanNodeList)
        {
            // Fills the prime-meridian fields: the name from the first child of sml:Nameset, the
            // integer type from sml:Type and the longitude text from sml:PrimeMeridian. A Type
            // that is not an integer throws and stops the loop, so any later sml:PrimeMeridian
            // child is not read.
            try
            {
                for (int j = 0; j < primeMeridanNodeList.Count; j++)
                {
                    if (primeMeridanNodeList[j].Name.Equals("sml:Nameset"))
                    {
                        // FirstChild requires Nameset to have at least one child; an empty Nameset
                        // throws and ends this loop.
                        paramsArry.PrimeMeridianType = primeMeridanNodeList[j].FirstChild.InnerText;
                    }
                    if (primeMeridanNodeList[j].Name.Equals("sml:Type"))
                    {
                        paramsArry.PrimeMeridianTypeCode = Convert.ToInt32(primeMeridanNodeList[j].InnerText);
                    }
                    if (primeMeridanNodeList[j].Name.Equals("sml:PrimeMeridian"))
                    {
                        paramsArry.PrimeMeridian = primeMeridanNodeList[j].InnerText;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 椭球体
        /// </summary>
        /// <param name="paramsArry"></param>
        /// <param name="ellipsoidList"></param>
        private void SetEllipsoidToArry(ProjectionParamsArry paramsArry, XmlNodeList ellipsoidList)
        {
            // Fills the ellipsoid name, type code, semi-major axis text and flattening from the
            // children of sml:Ellipsoid, in document order.
            try
            {
                for (int j = 0; j < ellipsoidList.Count; j++)
                {
                    if (ellipsoidList[j].Name.Equals("sml:Nameset"))
                    {
                        paramsArry.EllipsoidTypeName = ellipsoidList[j].FirstChild.InnerText;
                    }
                    if (ellipsoidList[j].Name.Equals("sml:Type"))
                    {
                        paramsArry.EllipsoidTypeCode = Convert.ToInt32(ellipsoidList[j].InnerText);
                    }
                    if (ellipsoidList[j].Name.Equals("sml:SemiMajorAxis"))
                    {
                        paramsArry.SemiMajorAxis = ellipsoidList[j].InnerText;
                    }
                    if (ellipsoidList[j].Name.Equals("sml:InverseFlattening"))
                    {
                        // The field ends up holding the flattening itself. A value above 1 is
                        // taken as an inverse flattening and inverted, so 300 becomes about
                        // 0.0033333, while a value of 1 or less is stored unchanged.
                        double flatteningValue = Convert.ToDouble(ellipsoidList[j].InnerText);
                        if (flatteningValue > 1)
                        {
                            paramsArry.NverseFlattening = 1 / flatteningValue;
                        }
                        else
                        {
                            paramsArry.NverseFlattening = flatteningValue;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 参考椭球体
        /// </summary>
        /// <param name="paramsArry"></param>
        /// <param name="datumNodeList"></param>
        private void SetDatumToArry(ProjectionParamsArry paramsArry, XmlNodeList datumNodeList)
        {
            // Fills the datum name and type and hands the nested sml:Ellipsoid children to
            // SetEllipsoidToArry, so one call sets both the datum and the ellipsoid fields.
            try
            {
                for (int j = 0; j < datumNodeList.Count; j++)
                {
                    if (datumNodeList[j].Name.Equals("sml:Nameset"))
                    {
                        paramsArry.DatumTypeName = datumNodeList[j].FirstChild.InnerText;
                    }
                    if (datumNodeList[j].Name.Equals("sml:Type"))
                    {
                        paramsArry.DatumTypeCode = Convert.ToInt32(datumNodeList[j].InnerText);
                    }
                    if (datumNodeList[j].Name.Equals("sml:Ellipsoid"))
                    {
                        XmlNodeList ellipsoidList = datumNodeList[j].ChildNodes;
                        this.SetEllipsoidToArry(paramsArry, ellipsoidList);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 投影坐标系信息
        /// </summary>
        /// <param name="paramsArry"></param>
        /// <param name="nodeList"></param>
        private void SetProjectsCoordinateSystemToArry(ProjectionParamsArry paramsArry, XmlNodeList nodeList)
        {
            // Walks the children of sml:CoordinateReferenceSystem and dispatches each child by
            // name. It sets the projected-system name, type and units directly, passes the
            // geographic part to SetGeographicCoordinateSystemToArry, reads the projection name
            // and type from sml:MapProjection inline, and hands sml:Parameters to
            // SetTenPJParamsToArry.
            try
            {
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList[i].Name.Equals("sml:Nameset"))
                    {
                        paramsArry.PJTypeName = nodeList[i].FirstChild.InnerText;
                    }
                    if (nodeList[i].Name.Equals("sml:Type"))
                    {
                        paramsArry.PJTypeCode = Convert.ToInt32(nodeList[i].InnerText);
                    }
                    if (nodeList[i].Name.Equals("sml:Units"))
                    {
                        paramsArry.CoorUnit = nodeList[i].InnerText;
                    }
                    if (nodeList[i].Name.Equals("sml:GeographicCoordinateSystem"))//地理坐标
                    {
                        XmlNodeList geoCoorSysNodeList = nodeList[i].ChildNodes;
                        // Passing false keeps CoorSysTypeCode as the projected code instead of
                        // overwriting it with the geographic type.
                        this.SetGeographicCoordinateSystemToArry(paramsArry, geoCoorSysNodeList, false);
                    }
                    if (nodeList[i].Name.Equals("sml:MapProjection"))
                    {
                        XmlNodeList mapNodeList = nodeList[i].ChildNodes;
                        // Only Nameset and Type are read from sml:MapProjection; any other
                        // children there are ignored.
                        for (int j = 0; j < mapNodeList.Count; j++)
                        {
                            if (mapNodeList[j].Name.Equals("sml:Nameset"))
                            {
                                paramsArry.ProjectionName = mapNodeList[j].FirstChild.InnerText;
                            }
                            if (mapNodeList[j].Name.Equals("sml:Type"))
                            {
                                paramsArry.ProjectionTypeCode = Convert.ToInt32(mapNodeList[j].InnerText);
                            }
                        }
                    }
                    if (nodeList[i].Name.Equals("sml:Parameters"))
                    {
                        XmlNodeList parametersNodelist = nodeList[i].ChildNodes;
                        this.SetTenPJParamsToArry(paramsArry, parametersNodelist);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 地理坐标参数
        /// </summary>
        /// <param name="paramsArry"></param>
        /// <param name="geoCoorSysNodeList"></param>
        private void SetGeographicCoordinateSystemToArry(ProjectionParamsArry paramsArry, XmlNodeList geoCoorSysNodeList,bool bGeoCoorSys)
        {
            // Fills the geographic-system fields and recurses into the datum and the prime
            // meridian. bGeoCoorSys is true only for the call from
            // BuildGeoCoorSysParamsDictionary; in that case the sml:Type code also becomes
            // CoorSysTypeCode, which BuildGeoCoorSysDictionary compares with -1. The two
            // projected-definition callers pass false so that their own type code is kept.
            try
            {
                for (int i = 0; i < geoCoorSysNodeList.Count; i++)
                {
                    if (geoCoorSysNodeList[i].Name.Equals("sml:Nameset"))
                    {
                        paramsArry.GeoTypeName = geoCoorSysNodeList[i].FirstChild.InnerText;
                    }
                    if (geoCoorSysNodeList[i].Name.Equals("sml:Type"))
                    {
                        paramsArry.GeoTypeCode = Convert.ToInt32(geoCoorSysNodeList[i].InnerText);
                        if (bGeoCoorSys)
                        {
                            // Children are read in document order, so this overwrites a code set
                            // earlier from sml:PJGeoCoordSysType. For example, 5 there and -1 here
                            // leaves -1.
                            paramsArry.CoorSysTypeCode = paramsArry.GeoTypeCode;
                        }
                    }
                    if (geoCoorSysNodeList[i].Name.Equals("sml:Units"))
                    {
                        paramsArry.GeoUnit = geoCoorSysNodeList[i].InnerText;
                    }
                    if (geoCoorSysNodeList[i].Name.Equals("sml:HorizonalGeodeticDatum"))
                    {
                        XmlNodeList datumNodeList = geoCoorSysNodeList[i].ChildNodes;
                        this.SetDatumToArry(paramsArry, datumNodeList);
                    }
                    if (geoCoorSysNodeList[i].Name.Equals("sml:PrimeMeridian"))
                    {
                        XmlNodeList primeMeridanNodeList = geoCoorSysNodeList[i].ChildNodes;
                        this.SetPrimeMeridianToArry(paramsArry, primeMeridanNodeList);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies the same fields that the XML helpers fill, but from a live GeoCoordSys object, so
        /// paramArry can be built from either source. Enum types are stored as integers, and the
        /// axis and prime-meridian longitude are stored as ToString() text. The flattening is
        /// stored as the object returns it, without the above-1 inversion done in
        /// SetEllipsoidToArry.
        /// </summary>
        private void GetGeoCoordSysparams(GeoCoordSys geoCoordSys, ProjectionParamsArry paramArry)
        {
            try
            {
                paramArry.GeoTypeName = geoCoordSys.Name;
                paramArry.GeoTypeCode = (int)geoCoordSys.Type;
                paramArry.DatumTypeName = geoCoordSys.GeoDatum.Name;
                paramArry.DatumTypeCode = (int)geoCoordSys.GeoDatum.Type;
                paramArry.EllipsoidTypeName = geoCoordSys.GeoDatum.GeoSpheroid.Name;
                paramArry.EllipsoidTypeCode = (int)geoCoordSys.GeoDatum.GeoSpheroid.Type;
                paramArry.SemiMajorAxis = geoCoordSys.GeoDatum.GeoSpheroid.Axis.ToString();
                paramArry.NverseFlattening = geoCoordSys.GeoDatum.GeoSpheroid.Flatten;
                paramArry.PrimeMeridianType = geoCoordSys.GeoPrimeMeridian.Name;
                paramArry.PrimeMeridianTypeCode = (int)geoCoordSys.GeoPrimeMeridian.Type;
                paramArry.PrimeMeridian = geoCoordSys.GeoPrimeMeridian.LongitudeValue.ToString();//经度值
                paramArry.GeoUnit = geoCoordSys.CoordUnit.ToString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 投影坐标系
        /// </summary>
        private void BuildPrjCoorSysDictionary()
        {
            // Parses every sml:PJCoordSysDefine element, in document order, into a new
            // ProjectionParamsArry and files it under m_prjDictionary[group][caption]. A later
            // definition with the same group and caption replaces the earlier one through the
            // indexer, so duplicates do not throw here. The dictionary is not cleared first, so a
            // second call merges into the existing entries.
            try
            {
                #region 投影坐标系
                ProjectionParamsArry paramsArry = null;
                // m_xmlDoc must already be loaded; if it is null, this access throws and the catch
                // leaves m_prjDictionary unchanged.
                XmlNodeList prjnodeList = m_xmlDoc.GetElementsByTagName("sml:PJCoordSysDefine");
                for (int i = 0; i < prjnodeList.Count; i++)
                {
                    paramsArry = new ProjectionParamsArry();
                    // Errors inside this call are swallowed there, so a partly filled paramsArry
                    // can still be stored, for example under group "Default".
                    this.BuildPrjCoorSysParamsDictionary(prjnodeList[i], paramsArry);
                    if (m_prjDictionary.ContainsKey(paramsArry.GroupCaption))
                    {
                        m_prjDictionary[paramsArry.GroupCaption][paramsArry.CoorSysCaption] = paramsArry;
                    }
                    else
                    {
                        // The first definition seen for a group creates that group's inner
                        // dictionary.
                        Dictionary<string, ProjectionParamsArry> paramsArryDictionary = new Dictionary<string, ProjectionParamsArry>();
                        paramsArryDictionary.Add(paramsArry.CoorSysCaption, paramsArry);
                        m_prjDictionary.Add(paramsArry.GroupCaption, paramsArryDictionary);
                    }
                }
                #endregion
            }
            catch
            {
            }
        }
        /// <summary>
        /// 地理坐标系(统一单位)
        /// </summary>
        private void BuildGeoCoorSysDictionary()
        {
            // Groups sml:PJGeoCoordSysDefine elements into m_geoDictionary the way
            // BuildPrjCoorSysDictionary does for projected systems, with two differences.
            // Definitions with an empty caption are skipped, and Add is used, so a repeated
            // group-and-caption pair throws and the catch ends the whole loop, leaving later
            // definitions unread. Definitions whose CoorSysTypeCode is -1 are also filed in
            // m_geoUserDefinedDictionary.
            try
            {
                ProjectionParamsArry paramsArry = null;
                System.Xml.XmlNodeList prjnodeList = m_xmlDoc.GetElementsByTagName("sml:PJGeoCoordSysDefine");
                for (int i = 0; i < prjnodeList.Count; i++)
                {
                    paramsArry = new ProjectionParamsArry();
                    this.BuildGeoCoorSysParamsDictionary(prjnodeList[i], paramsArry);
                    // An empty caption leaves this definition out of both dictionaries.
                    if (paramsArry.CoorSysCaption.Length > 0)
                    {
                        if (m_geoDictionary.ContainsKey(paramsArry.GroupCaption))
                        {
                            m_geoDictionary[paramsArry.GroupCaption].Add(paramsArry.CoorSysCaption, paramsArry);
                        }
                        else
                        {
                            Dictionary<string, ProjectionParamsArry> paramsArryDictionary = new Dictionary<string, ProjectionParamsArry>();
                            paramsArryDictionary.Add(paramsArry.CoorSysCaption, paramsArry);
                            m_geoDictionary.Add(paramsArry.GroupCaption, paramsArryDictionary);
                        }
                        if (paramsArry.CoorSysTypeCode == -1)
                        {
                            if (m_geoUserDefinedDictionary.ContainsKey(paramsArry.GroupCaption))
                            {
                                // The same ProjectionParamsArry instance is stored in
                                // m_geoDictionary and here, so a change made through one
                                // dictionary shows in the other.
                                m_geoUserDefinedDictionary[paramsArry.GroupCaption].Add(paramsArry.CoorSysCaption, paramsArry);
                            }
                            else
                            {
                                Dictionary<string, ProjectionParamsArry> paramsArryDictionary = new Dictionary<string, ProjectionParamsArry>();
                                paramsArryDictionary.Add(paramsArry.CoorSysCaption, paramsArry);
                                m_geoUserDefinedDictionary.Add(paramsArry.GroupCaption, paramsArryDictionary);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 地理坐标系
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="paramsArry"></param>
        private void BuildGeoCoorSysParamsDictionary(XmlNode xmlNode, ProjectionParamsArry paramsArry)
        {
            // Reads a geographic definition the way BuildPrjCoorSysParamsDictionary reads a
            // projected one, but matches the sml:PJGeo* names. The type code is stored as both
            // CoorSysTypeCode and GeoTypeCode, and the nested geographic section is parsed with
            // bGeoCoorSys true, so its sml:Type can overwrite both.
            try
            {
                string nodeName = string.Empty;
                string nodeValue = string.Empty;
                paramsArry.GroupCaption = "Default";
                for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                {
                    nodeValue = (xmlNode.ChildNodes[i] as XmlElement).InnerText;
                    nodeName = xmlNode.ChildNodes[i].Name;
                    if (nodeName.Equals("sml:PJGeoGroupCaption"))
                    {
                        paramsArry.GroupCaption = nodeValue;
                    }
                    else if (nodeName.Equals("sml:PJGeoCoordSysCaption"))
                    {
                        paramsArry.CoorSysCaption = nodeValue;
                    }
                    else if (nodeName.Equals("sml:PJGeoCoordSysType"))
                    {
                        paramsArry.CoorSysTypeCode = Convert.ToInt32(nodeValue);
                        paramsArry.GeoTypeCode = paramsArry.CoorSysTypeCode;
                    }
                    else if (nodeName.Equals("sml:GeographicCoordinateSystem"))
                    {
                        XmlNodeList nodeList = xmlNode.ChildNodes[i].ChildNodes;
                        this.SetGeographicCoordinateSystemToArry(paramsArry, nodeList,true);
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Adds one folder node for each group key of groupDictionary under treeNode, in the order
        /// the dictionary enumerates its keys. Only group captions become nodes; the coordinate
        /// systems inside each group are not added to the tree here. The nodes get no Tag, so only
        /// their Text identifies the group.
        /// </summary>
        private void BuildSysTreeChildNodes(TreeNode treeNode, Dictionary<string, Dictionary<string, ProjectionParamsArry>> groupDictionary)
        {
            try
            {
                TreeNode childNode = null;
                //遍历进行添加，为了冲一刷新
                foreach (KeyValuePair<string, Dictionary<string, ProjectionParamsArry>> keyValuePair in groupDictionary)  //添加
                {
                    childNode = new TreeNode();
                    childNode.Text = keyValuePair.Key;
                    childNode.ImageIndex = 4;
                    childNode.SelectedImageIndex = 4;
                    childNode.ContextMenuStrip = m_contextMenuStripItemsTreeView;
                    treeNode.Nodes.Add(childNode);
                }
            }
            catch
            {
            }
        }

        private void TreeView_AfterSelected(object sender, TreeViewEventArgs e)
        {
        }


        /// <summary>
        /// Paints the selected node light blue while the tree lacks focus, so the selection stays
        /// visible. With no selected node, the null access is caught and nothing changes.
        /// </summary>
        private void TreeView_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_treeView.SelectedNode.BackColor = Color.LightSkyBlue;
            }
            catch
            {
            }
        }

        private void m_listView_GotFocus(object sender, EventArgs e)
        {
        }

        private void m_listView_LostFocus(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the colour set when focus was lost, returning the selected node to the tree's
        /// default highlighting.
        /// </summary>
        private void TreeView_GotFocus(object sender, EventArgs e)
        {
            try
            {
                m_treeView.SelectedNode.BackColor = Color.Empty;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 为主菜单添加两个子菜单(地理坐标系、投影坐标系)
        /// </summary>
        private void InitializeTreeView()
        {
            // Rebuilds the tree from scratch: one root for coordinate systems with optional
            // children for non-earth, geographic and projected systems, controlled by
            // m_noneEarthVisible, m_geoCoorSysVisible and m_prjCoorSysVisible. The geographic and
            // projected children are filled with group nodes from m_geoDictionary and
            // m_prjDictionary, so those groups must be built first. The root is then passed to
            // SelectNewTreeNode and becomes the selected node.
            try
            {
                m_treeView.Nodes.Clear();

                #region 投影坐标系
                TreeNode projncoordsNode = new TreeNode();
                projncoordsNode.Text = ControlsResources.String_CoordSystem;
                projncoordsNode.ImageIndex = 0;
                projncoordsNode.SelectedImageIndex = 0;
                // Inserted at index 0 so that m_treeView.Nodes[0] used below refers to this root.
                m_treeView.Nodes.Insert(0, projncoordsNode);
                projncoordsNode.Expand();  //默认展开
                if (m_noneEarthVisible)    //非地球投影
                {
                    TreeNode newNode = new TreeNode();
                    newNode.Text = ControlsResources.String_NoneEarth;
                    newNode.ImageIndex = 1;
                    newNode.SelectedImageIndex = 1;
                    projncoordsNode.Nodes.Add(newNode);
                }

                TreeNode geoCoorSys = null;
                TreeNode prjCorrSys = null;

                if (m_geoCoorSysVisible)        //地球投影-地理坐标系
                {
                    geoCoorSys = new TreeNode();
                    geoCoorSys.Text = ControlsResources.String_GeoCoordSys;//地理坐标系
                    geoCoorSys.ImageIndex = 2;
                    geoCoorSys.SelectedImageIndex = 2;
                    geoCoorSys.ContextMenuStrip = this.m_contextMenuStripItemsGroup;
                    projncoordsNode.Nodes.Add(geoCoorSys);
                    this.BuildSysTreeChildNodes(geoCoorSys, m_geoDictionary);
                    // m_prePrjCoordSysTree is set only when the geographic node is shown;
                    // otherwise it keeps its earlier value.
                    m_prePrjCoordSysTree = geoCoorSys;
                }
                if (m_prjCoorSysVisible)        //地球投影-投影坐标系
                {
                    prjCorrSys = new TreeNode();
                    prjCorrSys.Text = ControlsResources.String_PrjCoorSys;
                    prjCorrSys.ImageIndex = 3;
                    prjCorrSys.SelectedImageIndex = 3;
                    prjCorrSys.ContextMenuStrip = this.m_contextMenuStripItemsGroup;
                    projncoordsNode.Nodes.Add(prjCorrSys);
                    this.BuildSysTreeChildNodes(prjCorrSys, m_prjDictionary);
                }
                SelectNewTreeNode(m_treeView.Nodes[0], false);     	//切换坐标系
                m_treeView.Nodes[0].Expand();
                m_treeView.SelectedNode = m_treeView.Nodes[0];
            #endregion
            }
            catch
            {
            }
        }
        /// <summary>
        ///得到所选投影信息 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private PrjCoordSys GetSelectedPrjCoordSys(ListViewItem item)
        {
            // Builds a PrjCoordSys for a list row from the row's columns. The text is the
            // coordinate-system caption, sub-item 1 is the kind and sub-item 2 is the group, and
            // together they index m_prjDictionary or m_geoDictionary. Null is returned when
            // nothing is selected, when the kind matches neither caption, or when any lookup
            // throws.
            PrjCoordSys tempPrj = null;
            try
            {
                if (m_listView.SelectedIndices.Count > 0)
                {
                    string strPrjSysType = item.SubItems[1].Text;
                    string strGroupCaption = item.SubItems[2].Text;
                    string strCoorSysCaption = item.Text;
                    ProjectionParamsArry paramsArry = null;

                    if (strPrjSysType.Equals(ControlsResources.String_PrjCoorSys))
                    {
                        // An unknown group or caption throws KeyNotFoundException, which is
                        // caught, and tempPrj stays null.
                        paramsArry = (m_prjDictionary[strGroupCaption] as Dictionary<string, ProjectionParamsArry>)[strCoorSysCaption];
                        tempPrj = _ProjectionLoad.GetPrjCoordSys(paramsArry);
                    }
                    if (strPrjSysType.Equals(ControlsResources.String_GeoCoordSys))
                    {
                        paramsArry = (m_geoDictionary[strGroupCaption] as Dictionary<string, ProjectionParamsArry>)[strCoorSysCaption];
                        GeoCoordSys geoCoorSys = _ProjectionLoad.GetGeoCoordSys(paramsArry);
                        // A geographic choice is wrapped in a PrjCoordSys of type
                        // EarthLongitudeLatitude, so both branches yield a PrjCoordSys.
                        tempPrj = new PrjCoordSys();
                        tempPrj.GeoCoordSys = geoCoorSys;
                        tempPrj.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    }
                    if (this.m_treeView.SelectedNode != null)
                    {
                        // Checked last, so a selected non-earth tree node replaces whatever the
                        // two branches above built. Its unit is parsed from the first selected
                        // row's text rather than from item.
                        if (this.m_treeView.SelectedNode.Text.Equals(ControlsResources.String_NoneEarth))//非地球投影
                        {
                            tempPrj = new PrjCoordSys(PrjCoordSysType.NonEarth);
                            tempPrj.CoordUnit = UnitWrap.GetDistanceUnitType(m_listViewItems[m_listView.SelectedIndices[0]].Text);
                        }
                    }
                }
            }
            catch
            {
            }
            return tempPrj;

        }
        /// <summary>
        /// bShow false collapses Panel1, and Panel2 is set visible in every case.
        /// </summary>
        private void ShowGroupPanel(bool bShow)
        {
            try
            {
                m_splitContainer.Panel1Collapsed = !bShow;
                m_splitContainer.Panel2Collapsed = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Here bShow true collapses Panel2, the opposite sense from ShowGroupPanel. Panel1's
        /// height is then grown by Panel2's height when bShow is true and shrunk by it when false;
        /// with heights 200 and 100, that gives 300 or 100.
        /// </summary>
        private void ShowsplitContainerParent(bool bShow)
        {
            try
            {
                this.m_splitContainerParent.Panel1Collapsed = false;
                this.m_splitContainerParent.Panel2Collapsed = bShow;

                Size size = this.m_splitContainerParent.Panel1.Size;

                if (bShow)
                {
                    size.Height += this.m_splitContainerParent.Panel2.Size.Height;
                }
                else
                {
                    size.Height -= this.m_splitContainerParent.Panel2.Size.Height;
                }

                this.m_splitContainerParent.Panel1.Size = size;
            }
            catch
            {
            }
        }

        /// <summary>
        /// "全窗口"
        /// </summary>
        private void m_toolStripButtonAllWnd_Click(object sender, EventArgs e)
        {
            // Shows both m_splitContainer.Panel1 and m_splitContainerView.Panel2. The four layout
            // handlers set the four combinations of these two collapse flags, and each disables
            // its own button and enables the other three, so the active layout's button is the
            // only one disabled.
            try
            {
                this.m_splitContainer.Panel1Collapsed = false;
                this.m_splitContainerView.Panel2Collapsed = false;

                this.m_toolStripButtonAllWnd.Enabled = false;
                this.m_toolStripButtonGroupAndView.Enabled = true;
                this.m_toolStripButtonViewParam.Enabled = true;
                this.m_toolStripButtonLargeView.Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// "分组和视图"
        /// </summary>
        private void m_toolStripButtonGroupAndView_Click(object sender, EventArgs e)
        {
            // Keeps m_splitContainer.Panel1 shown and collapses m_splitContainerView.Panel2.
            try
            {
                this.m_splitContainer.Panel1Collapsed = false;
                this.m_splitContainerView.Panel2Collapsed = true;
                this.m_toolStripButtonAllWnd.Enabled = true;
                this.m_toolStripButtonGroupAndView.Enabled = false;
                this.m_toolStripButtonViewParam.Enabled = true;
                this.m_toolStripButtonLargeView.Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// "投影参数"
        /// </summary>
        private void m_toolStripButtonViewParam_Click(object sender, EventArgs e)
        {
            // Collapses m_splitContainer.Panel1 and shows m_splitContainerView.Panel2.
            try
            {
                this.m_splitContainer.Panel1Collapsed = true;
                this.m_splitContainerView.Panel2Collapsed = false;
                this.m_toolStripButtonAllWnd.Enabled = true;
                this.m_toolStripButtonGroupAndView.Enabled = true;
                this.m_toolStripButtonViewParam.Enabled = false;
                this.m_toolStripButtonLargeView.Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// "放大视图"
        /// </summary>
        private void m_toolStripButtonLargeView_Click(object sender, EventArgs e)
        {
            // Collapses both m_splitContainer.Panel1 and m_splitContainerView.Panel2, the last of
            // the four flag combinations.
            try
            {
                this.m_splitContainer.Panel1Collapsed = true;
                this.m_splitContainerView.Panel2Collapsed = true;
                this.m_toolStripButtonAllWnd.Enabled = true;
                this.m_toolStripButtonGroupAndView.Enabled = true;
                this.m_toolStripButtonViewParam.Enabled = true;
                this.m_toolStripButtonLargeView.Enabled = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 导入投影系
        /// </summary>
        private void OpenProjectionFile()
        {
            // Lets the user pick a projection file and reloads the control from it.
            // m_toolStripButton is enabled only when a file was chosen and
            // ReLoadProjectionInformation returned without throwing; cancelling the dialog changes
            // nothing.
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = ControlsResources.String_ProjectionFileExt;
                // With SupportMultiDottedExtensions false, the filter is matched against the last
                // extension of a file name only.
                openFileDialog.SupportMultiDottedExtensions = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)//表示用户的通用对话框
                {
                    string strFileFullName = openFileDialog.FileName;
                    ReLoadProjectionInformation(strFileFullName);
                    this.m_toolStripButton.Enabled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 导出投影系
        /// </summary>
        private void SaveProjectionFile()
        {
            // Writes the whole in-memory m_xmlDoc to a file the user chooses, offering a default
            // file name from the resources. If m_xmlDoc is null or the save fails, the exception
            // is swallowed and nothing is reported.
            string saveFileName = string.Empty;
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = ControlsResources.String_ProjectionFileExt;
                saveFileDialog.FileName = ControlsResources.String_Projection_SettingFileName;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    saveFileName = saveFileDialog.FileName;
                    m_xmlDoc.Save(saveFileName);
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion
    }
}
