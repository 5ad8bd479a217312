/*
 * Supplies the shared base for every node in the customization tree: a Windows Forms TreeNode that
 * carries a node type, an ID and an optional properties object, with virtual hooks that subclasses
 * override to expose the XML command object they wrap. InsertNode, PasteFrom and RemoveItself
 * first change the XML command model through GetXMLBase and then update the tree, so the two stay
 * in step. AddNode keeps children ordered by NodeIndex and blocks duplicate container keys. Static
 * helpers map an XML command to its node class and read or set how a command's action code is
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义树的节点基类
    /// </summary>
    internal class _CustomizeNodeBase : TreeNode
    {
        private CustomizeNodeType m_type;
        private string m_id;
        private string m_strCaption;
        private int m_index;
        private object m_propertiesOject;

        /// <summary>
        /// When true, InsertNode places the inserted node by NodeIndex through AddNode; when false,
        /// it goes directly after the preceding node.
        /// </summary>
        public virtual bool NeedIndex
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Subclasses assign a per-type property object here in their constructors; nothing in this
        /// class reads it.
        /// </summary>
        internal object PropertiesObject
        {
            get { return this.m_propertiesOject; }
            set { this.m_propertiesOject = value; }
        }

        public _CustomizeNodeBase()
        {
        }

        /// <summary>
        /// The icon is looked up in the tree's image list by the enum name, for example "Button",
        /// for both the normal and the selected state.
        /// </summary>
        public _CustomizeNodeBase(CustomizeNodeType typeNode, string id):this()
        {
            this.m_type = typeNode;
            this.ImageKey = typeNode.ToString();
            this.SelectedImageKey = typeNode.ToString();
            this.m_id = id;
        }
        /// <summary>
        /// 获取节点的信息
        /// 写入XML中的信息
        /// </summary>
        /// <returns>节点的信息</returns>
        internal virtual XMLCommandBase GetXMLBase()
        {
            // Null means the node wraps no XML object; AddNode then refuses to add such a node as
            // a child.
            return null;
        }
        /// <summary>
        /// 获取节点的显示信息
        /// 如果显示信息为空则使用key
        /// </summary>
        /// <param name="text"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        internal string GetRealText(string text, string key)
        {
            // Example: text "" or null with key "Open" gives "Open"; any non-empty text is
            // returned unchanged.
            string realText = text;
            if (string.IsNullOrEmpty(text))
            {
                realText = key;
            }
            return realText;
        }

        internal string GetRealText(string text, string key, string defaultText)
        {
            // Falls back twice, first to the key and then to defaultText; for example, text null,
            // key "" and default "New" gives "New".
            string realText = this.GetRealText(text, key);
            if (string.IsNullOrEmpty(realText))
            {
                realText = defaultText;
            }
            return realText;
        }

        /// <summary>
        /// 节点的类型
        /// </summary>
        internal CustomizeNodeType NodeType
        {
            get
            {
                return m_type;
            }
        }
        /// <summary>
        ///节点ID
        /// </summary>
        internal virtual string ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }
        /// <summary>
        /// 该功能的Text
        /// </summary>
        internal virtual string Caption
        {
            get
            {
                return m_strCaption;
            }
            set
            {
                m_strCaption = value;
            }
        }
        /// <summary>
        /// 该功能是否可见
        /// </summary>
        internal virtual bool IsControlVisible
        {
            // The base always reports visible and ignores writes; subclasses can override both.
            get
            {
                return true;
            }

            set
            {
            }
        }
        /// <summary>
        /// 节点的Index
        /// </summary>
        internal virtual int NodeIndex
        {
            // The base keeps the index in its own field, 0 until set; node types that store the
            // index on their XML object override this pair.
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
            }
        }
        /// <summary>
        /// 设置节点的XMLBase中的属性。
        /// </summary>
        /// <param name="name">属性名</param>
        /// <param name="value">属性值</param>
        internal virtual void SetAttribute(string name, string value)
        {
        }
        /// <summary>
        /// 属性单击时的实现，做一些额外处理
        /// </summary>
        /// <param name="name"></param>
        internal virtual void PropertyClick(string name)
        {
        }
        /// <summary>
        /// 添加一个新节点
        /// 如果是新节点将Add到子节点的集合中
        /// 如果节点已经存在集合中，则进行排序
        /// </summary>
        /// <param name="subNode"></param>
        /// <returns></returns>
        internal virtual bool AddNode(_CustomizeNodeBase subNode)
        {
            // Returns true only when the node is actually placed. The node is refused when it is
            // null, already a child, or wraps no XML object. It is also refused when its XML
            // object is a container with a non-empty key and a direct child already has the same
            // ID.
            bool success = false;
            try
            {
                if (subNode != null && !Nodes.Contains(subNode))
                {
                    bool isContain = false;
                    XMLCommandBase commandBase = subNode.GetXMLBase();
                    if (commandBase != null)
                    {
                        if (commandBase.IsContainer && !string.IsNullOrEmpty(commandBase.Key))
                        {
                            isContain = IsContain(subNode.ID);
                        }
                        if (!isContain)
                        {
                            // Keeps children sorted by NodeIndex. The node goes before the first
                            // child with a strictly larger index, so equal indexes keep arrival
                            // order. Example: with children indexed 1, 3, 3, 5, a new node indexed
                            // 3 is inserted before the 5.
                            int subIndex = subNode.NodeIndex;
                            for (int i = 0; i < Nodes.Count; i++)
                            {
                                // Every child must be a _CustomizeNodeBase; any other TreeNode
                                // makes the cast null, the access throws, and the node is not
                                // added.
                                int index = (Nodes[i] as _CustomizeNodeBase).NodeIndex;
                                if (index > subIndex)
                                {
                                    Nodes.Insert(i, subNode);
                                    success = true;
                                    break;
                                }
                            }
                            // No larger index was found, or there are no children yet, so the node
                            // is appended at the end.
                            if (!success)
                            {
                                Nodes.Add(subNode);
                                success = true;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions are written to the application's output window as a stack trace and
                // the method reports false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return success;
        }
        /// <summary>
        /// 判断当前的功能是否可以被修改。
        /// </summary>
        internal bool IsCanModified
        {
            get
            {
                // False for a node that is not yet in a tree; otherwise the answer comes from the
                // _CustomizeTreeControl kept in the TreeView's Tag.
                bool isCanModified = false;
                TreeView tree = this.TreeView;
                if (tree != null)
                {
                    // The Tag must hold a _CustomizeTreeControl; any other Tag value makes
                    // customTree null and the next line throws.
                    _CustomizeTreeControl customTree = tree.Tag as _CustomizeTreeControl;
                    isCanModified = customTree.IsCanModified;
                }
                return isCanModified;
            }
        }

        /// <summary>
        /// 节点的插入操作
        /// </summary>
        /// <param name="preNode"></param>
        /// <param name="sourceNode"></param>
        internal void InsertNode(_CustomizeNodeBase preNode, _CustomizeNodeBase sourceNode)
        {
            // Inserts sourceNode after preNode in both the XML model and the tree, provided this
            // node accepts the source's type. A null preNode is passed as a null predecessor to
            // the XML Insert.
            try
            {
                if (sourceNode != null && CanPasteFrom(sourceNode))
                {

                    XMLCommandBase preXMLCommandBase = null;
                    if (preNode != null)
                    {
                        preXMLCommandBase = preNode.GetXMLBase();
                    }
                    XMLCommandBase parentBase = GetXMLBase();
                    XMLCommandBase sourceBase = sourceNode.GetXMLBase();
                    sourceBase.ClearResources();
                    parentBase.Insert(preXMLCommandBase, sourceBase);
                    // Indexed nodes are placed by sorting on NodeIndex. Others go right after
                    // preNode, or first when preNode is null or not a child, since IndexOf then
                    // gives -1.
                    if (sourceNode.NeedIndex)
                    {
                        this.AddNode(sourceNode);
                    }
                    else
                    {
                        int index = this.Nodes.IndexOf(preNode);
                        if (index > -1)
                        {
                            this.Nodes.Insert(index + 1, sourceNode);
                        }
                        else
                        {
                            this.Nodes.Insert(0, sourceNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 子节点是否包含该ID的节点
        /// </summary>
        internal bool IsContain(string id)
        {
            // True when a direct child has exactly this ID; grandchildren are not searched.
            return !(this.GetNodeByID(id) == null);
        }
        /// <summary>
        /// 子节点中查找指定ID的节点
        /// </summary>
        private _CustomizeNodeBase GetNodeByID(string id)
        {
            _CustomizeNodeBase node = null;
            try
            {
                foreach (TreeNode nodeTmp in this.Nodes)
                {
                    _CustomizeNodeBase baseNode = nodeTmp as _CustomizeNodeBase;
                    // string.Equals is ordinal and case-sensitive, and the first match wins. A
                    // child whose ID is null throws; this is logged and the result stays null.
                    if (baseNode != null && baseNode.ID.Equals(id))
                    {
                        node = baseNode;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return node;
        }
        /// <summary>
        /// 通过节点id获取节点
        /// </summary>
        /// <param name="id">节点ById</param>
        /// <returns>节点</returns>
        internal virtual _CustomizeNodeBase this[string id]
        {
            // Looks up a direct child by ID, returning null when none matches.
            get
            {
                return GetNodeByID(id);
            }
        }

        internal virtual void RemoveItself()
        {
            // The XML object is detached first and the tree node second. If the XML removal
            // throws, the tree node stays where it is.
            try
            {
                XMLCommandBase commandBase = this.GetXMLBase();
                if (commandBase != null)
                {
                    commandBase.Remove();
                }
                this.Remove();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 卸载所有资源。包括子节点
        /// </summary>
        internal virtual void DisposeSelfResources()
        {
            // Recurses depth-first through all descendants. foreach casts each child to
            // _CustomizeNodeBase, so a plain TreeNode child throws InvalidCastException, which is
            // logged by message only.
            try 
	        {
                ContextMenuStrip contextMenu = this.ContextMenuStrip;
                System.Windows.Forms.ContextMenu contextMenu2 = this.ContextMenu;
                foreach (_CustomizeNodeBase subNode in this.Nodes)
                {
                    subNode.DisposeSelfResources();
                }
	        }
	        catch (Exception ex)
	        {
                Application.ActiveApplication.Output.Output(ex.Message);
	        }
        }

        /// <summary>
        /// 加载节点的UI元素
        /// </summary>
        internal virtual void LoadXMLRibbonElement()
        {
            
        }

        /// <summary>
        /// 根据指定的关联XMLBase查找节点
        /// </summary>
        /// <param name="xmlBase">子节点关联的XMLBase</param>
        public virtual _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // The base matches nothing; leaf node types override this to compare their own XML
            // object by reference.
            return null;
        }

        /// <summary>
        /// 创建一个_CustomizeNodeBase
        /// </summary>
        /// <param name="commandType">XMLCommandBase的类型</param>
        /// <returns></returns>
        internal virtual _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            // The base creates nothing; this is separate from the static
            // CreateNode(XMLCommandBase) factory, which PasteFrom uses.
            return null;
        }

        /// <summary>
        /// 当前节点是否能从源功能节点粘贴过来
        /// </summary>
        /// <param name="sourceNode">源功能节点</param>
        /// <returns>要是允许返回True，否则false</returns>
        internal virtual bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            // The base refuses every source, so InsertNode and PasteFrom do nothing unless a
            // subclass widens this.
            return false;
        }
        
        /// <summary>
        /// 以指定功能节点为源来创建当前功能节点的拷贝或者克隆
        /// </summary>
        /// <param name="sourceNode">源功能节点</param>
        /// <returns>克隆或者拷贝后的当前功能节点</returns>
        internal _CustomizeNodeBase PasteFrom(_CustomizeNodeBase sourceNode)
        {
            // Copies the source's XML object under this node's XML object and makes the copy's key
            // unique among its siblings. It then builds, loads and adds a tree node for the copy.
            // Returns null when the source is null, refused by CanPasteFrom, or any step throws.
            _CustomizeNodeBase result = null;
            try
            {
                if (sourceNode != null && CanPasteFrom(sourceNode))
                {
                    XMLCommandBase xmlBase = GetXMLBase();
                    XMLCommandBase baseCopy = sourceNode.GetXMLBase().CopyTo(xmlBase);
                    // When this node wraps the ribbon root, the copy must be a ribbon tab and this
                    // node a _RibbonContextualTabNode. The node's form class is stamped on the
                    // copy and registered with the ribbon's form-class lookup.
                    if (xmlBase is XMLRibbon)
                    {
                        XMLRibbonTab tabTmp = baseCopy as XMLRibbonTab;
                        tabTmp.FormClassName = (this as _RibbonContextualTabNode).FormClass;
                        (xmlBase as XMLRibbon).LoadFormClassDictionary(tabTmp.FormClassName, tabTmp);
                    }
                    //重新设置XMLCommandBase的Key
                    //确保所有的XMLCommandBase都保证同一个父节点下的Key唯一
                    if (baseCopy.IsContainer)
                    {
                        // Only containers get a new key. Gallery item groups and context menus ask
                        // their typed parent for a free key, and other containers ask their
                        // generic parent. A copy with no parent keeps the source's key.
                        if (baseCopy is XMLRibbonGalleryItemGroup)
                        {
                            XMLRibbonGallery gallery = baseCopy.Parent as XMLRibbonGallery;
                            if (gallery != null)
                            {
                                baseCopy.Key = gallery.GetEnabledKey(XMLCommandType.GalleryItemGroup, baseCopy.Key);
                            }
                        }
                        else if (baseCopy is XMLContextMenu)
                        {
                            XMLContextMenus contextMenus = baseCopy.Parent as XMLContextMenus;
                            if (contextMenus != null)
                            {
                                baseCopy.Key = contextMenus.GetEnabledKey(baseCopy as XMLContextMenu, baseCopy.Key);
                            }
                        }
                        else if(baseCopy.Parent != null)
                        {
                            baseCopy.Key = baseCopy.Parent.GetEnabledKey(baseCopy.Key);
                        }
                    }
                    // The static factory picks the node class by command type. An unmapped type
                    // such as StartMenu gives null, the next line throws, and PasteFrom returns
                    // null.
                    result = CreateNode(baseCopy);
                    result.LoadXMLRibbonElement();
                    AddNode(result);
                }
            }
	        catch (Exception ex)
	        {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
	        }
            return result;
        }

        /// <summary>
        /// 获取在外部调用时脚本代码的类型
        /// </summary>
        /// <param name="xmlCommandBase"></param>
        /// <returns></returns>
        internal static ScriptCodeType GetScriptCodeType(XMLCommandBase xmlCommandBase)
        {
            // Classifies how a command's action is stored, defaulting to CtrlAction, which also
            // covers input that is not an XMLCommand. The marker string means inline script code.
            // Otherwise, an extension matching the VB or C# resource extension means a code file.
            ScriptCodeType result = ScriptCodeType.CtrlAction;
            try
            {
                XMLCommand xmlCommand = xmlCommandBase as XMLCommand;
                if (xmlCommand != null)
                {
                    if (!string.IsNullOrEmpty(xmlCommand.CtrlActionClass) && xmlCommand.CtrlActionClass.Equals("![CDATA["))
                    {
                        result = ScriptCodeType.ScriptCode;
                    }
                    else
                    {
                        // A null CtrlActionClass fails the test above and throws here; this is
                        // logged and CtrlAction is returned.
                        int index = xmlCommand.CtrlActionClass.LastIndexOf(CoreResources.String_FileSpliter);
                        string extension = null;
                        if (index > -1)
                        {
                            // The substring starts at the last separator and includes it, and it
                            // is lowercased, so the case of the file name does not affect the
                            // match.
                            extension = xmlCommand.CtrlActionClass.Substring(index).ToLower();
                            if (extension.Equals(CoreResources.String_VBExtension) || extension.Equals(CoreResources.String_CsExtension))
                            {
                                result = ScriptCodeType.CodeFile;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        /// 设置脚本代码的文件
        /// </summary>
        /// <param name="xmlCommandBase"></param>
        /// <param name="scriptCodeType"></param>
        internal static void SetScriptCodeType(XMLCommandBase xmlCommandBase, ScriptCodeType scriptCodeType)
        {
            // Writes the chosen storage form back to the command. ScriptCode sets the marker and
            // opens a modal code editor. CtrlAction clears the class. Any other value asks for a
            // code file and stores its path made relative; cancelling that dialog leaves
            // CtrlActionClass unchanged.
            XMLCommand xmlCommand = xmlCommandBase as XMLCommand;
            if (xmlCommand != null)
            {
                if (scriptCodeType == ScriptCodeType.ScriptCode)
                {
                    xmlCommand.CtrlActionClass = "![CDATA[";
                    _FormCodeEditor editor = new _FormCodeEditor(xmlCommand.DynamicCode, xmlCommand.CodeType);
                    editor.ShowDialog();
                    // Code and code type are read back from the editor after it closes, whichever
                    // way it was closed.
                    xmlCommand.DynamicCode = editor.DynamicCode;
                    xmlCommand.CodeType = editor.CodeType;
                }
                else if (scriptCodeType == ScriptCodeType.CtrlAction)
                {
                    xmlCommand.CtrlActionClass = string.Empty;
                }
                else
                {
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Filter = CustomizeResources.String_CodeFileFilter;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        xmlCommand.CtrlActionClass = CommonToolkit.PathWrap.GetRelativePath(fileDialog.FileName);
                    }
                }
            }
        }


        internal static _CustomizeNodeBase CreateNode(XMLCommandBase xmlElement)
        {
            // Maps each XML command type to its node class. The XML object is cast with as, so an
            // object of the wrong class reaches the constructor as null, throws there, and is
            // logged, giving null. StartMenu and any type not listed also give null, and callers
            // such as LoadRibbonCommands pass that null to AddNode, which refuses it.
            _CustomizeNodeBase result = null;
            try
            {
                XMLCommandType type = xmlElement.CommandType;
                if (type == XMLCommandType.Button)
                {
                    result = new _RibbonButtonNode(xmlElement as XMLRibbonButton);
                }
                else if (type == XMLCommandType.Box)
                {
                    result = new _RibbonBoxNode(xmlElement as XMLRibbonBox);
                }
                else if (type == XMLCommandType.ButtonDropdown)
                {
                    result = new _RibbonButtonDropDownNode(xmlElement as XMLRibbonButtonDropdown);
                }
                else if (type == XMLCommandType.CheckBox)
                {
                    result = new _RibbonCheckBoxNode(xmlElement as XMLRibbonCheckBox);
                }
                else if (type == XMLCommandType.ColorButton)
                {
                    result = new _RibbonColorButtonNode(xmlElement as XMLRibbonColorButton);
                }
                else if (type == XMLCommandType.ComboBox)
                {
                    result = new _RibbonComboBoxNode(xmlElement as XMLRibbonComboBox);
                }
                else if (type == XMLCommandType.Gallery)
                {
                    result = new _RibbonGalleryNode(xmlElement as XMLRibbonGallery);
                }
                else if (type == XMLCommandType.GalleryItemGroup)
                {
                    result = new _RibbonGalleryItemGroupNode(xmlElement as XMLRibbonGalleryItemGroup);
                }
                else if (type == XMLCommandType.GalleryItem)
                {
                    result = new _RibbonGalleryItemNode(xmlElement as XMLRibbonGalleryItem);
                }
                else if (type == XMLCommandType.IntegerUpDown)
                {
                    result = new _RibbonIntegerUpDownNode(xmlElement as XMLRibbonIntegerUpDown);
                }
                else if (type == XMLCommandType.Label)
                {
                    result = new _RibbonLabelNode(xmlElement as XMLRibbonLabel);
                }
                else if (type == XMLCommandType.Separator)
                {
                    result = new _RibbonSeparatorNode(xmlElement as XMLRibbonSeparator);
                }
                else if (type == XMLCommandType.TextBox)
                {
                    result = new _RibbonTextBoxNode(xmlElement as XMLRibbonTextBox);
                }
                else if (type == XMLCommandType.DialogBoxLauncher)
                {
                    result = new _DialogBoxLauncherNode(xmlElement as XMLRibbonGroupDialogBoxLauncher);
                }
                else if (type == XMLCommandType.ComboBoxItem)
                {
                    result = new _RibbonComboBoxItemNode(xmlElement as XMLRibbonComboBoxItem);
                }
                else if (type == XMLCommandType.Group)
                {
                    result = new _RibbonGroupNode(xmlElement as XMLRibbonGroup);
                }
                else if (type == XMLCommandType.RibbonTab)
                {
                    result = new _RibbonTabNode(xmlElement as XMLRibbonTab);
                }
                else if (type == XMLCommandType.StartMenu)
                {
                }
                else if (type == XMLCommandType.ContextMenu)
                {
                    result = new _ContextMenuNode(xmlElement as XMLContextMenu);
                }
                else if (type == XMLCommandType.ContextMenuGroup)
                {
                    result = new _ContextMenuGroupNode(xmlElement as XMLContextMenuGroup);
                }
                else if (type == XMLCommandType.ContextMenuButton)
                {
                    result = new _ContextMenuButtonNode(xmlElement as XMLContextMenuButton);
                }
                else if (type == XMLCommandType.ContextMenuButtonDropDown)
                {
                    result = new _ContextMenuButtonDropDownNode(xmlElement as XMLContextMenuButtonDropdown);
                }
                else if (type == XMLCommandType.DockBar)
                {
                    result = new _DockBarNode(xmlElement as XMLDockBar);
                }
                else if (type == XMLCommandType.DockBarGroup)
                {
                    result = new _DockBarGroupNode(xmlElement as XMLDockBarGroup);
                }
                else if (type == XMLCommandType.BackstageTab)
                {
                    result = new _BackstageTabNode(xmlElement as XMLBackstageTab);
                }
                else if (type == XMLCommandType.BackstageButtonDropDown)
                {
                    result = new _BackstageButtonDropDownNode(xmlElement as XMLBackstageButtonDropdown);
                }
                else if (type == XMLCommandType.StatusBar)
                {
                    result = new _StatusBarNode(xmlElement as XMLStatusBar);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
