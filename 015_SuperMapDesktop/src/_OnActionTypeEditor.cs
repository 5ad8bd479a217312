/*
 * Serves as the property-grid editor for the OnAction value of customize nodes and of the root
 * property. It always requests the modal style, which puts an edit button on the value. EditValue
 * branches on the script code type. Script code opens a code editor and writes the code into the
 * XML command or the startup XML, returning the marker string "![CDATA[" in the root case. A code
 * file opens a file dialog and returns a relative path. Anything else opens an action class picker
 * filtered to ICtrlAction and returns the chosen class name.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 参考微软VS属性面板的示例
    ///自定义编辑器，用于编辑Onaction属性 ；
    ///使用反射查看在属性窗口中显示的所有属性。
    ///在将属性传递给应用程序以进行显示时，应用程序检查指示UITypeEditor类型的编辑器是否与属性关联。
    ///在此过程中， UITypeEditor.GetEditStyle方法会指定是否或如何启动编辑器。
    ///如果该方法返回DropDown或Modal类型，则会为属性值生成编辑按钮；如果为None，则不会生成编辑按钮。
    ///编辑按钮生成后，如果发生鼠标单击事件，则应用程序将调用EditValue方法。
    ///因此，您可以使用该方法来初始化和启动您的编辑器，或者在您已经具有编辑器时，呼叫它。    
    ///编辑器始终获取并返回 Object类型的值，因此，任何需要用到实际类型的其他都必须在代码中完成。
    /// </summary>
    internal class _OnActionTypeEditor : UITypeEditor
    {
        /// <summary>
        /// This single dialog is reused for every node-bound code file edit, so the filter set here
        /// persists. The root branch creates its own dialog each time.
        /// </summary>
        OpenFileDialog m_ofd;
        public _OnActionTypeEditor()
        {
            m_ofd = new OpenFileDialog();
            m_ofd.Filter = CustomizeResources.String_CodeFileFilter;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 在 Visual Studio 属性窗口中，如果属性有确定的编辑器，当用户单击该属性进行编辑时，
        /// 会在属性值域的右端显示编辑按钮。用户单击编辑按钮时，会调用属性的 UITypeEditor.EditValue 方法。重写此方法可返回该属性的编辑值
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object objValue = value;
            // Without a context or provider, the incoming value is returned unchanged.
            if (context != null && provider != null)
            {

                // context.Instance is expected to be an IProperty. A node-bound property takes the
                // first branch; otherwise only a RootProperty is handled.
                IProperty property = context.Instance as IProperty;
                if (property.Node != null)
                {
                    _CustomizeNodeBase node = property.Node;
                    XMLCommand command = node.GetXMLBase() as XMLCommand;
                    ScriptCodeType scriptCodeType = _CustomizeNodeBase.GetScriptCodeType(command);

                    // In the script-code case, objValue keeps the incoming value. The code is
                    // stored on the XML command itself. The editor's DynamicCode and CodeType are
                    // copied back whatever way the dialog was closed.
                    if (scriptCodeType == ScriptCodeType.ScriptCode)
                    {
                        // The action class is set to the literal "![CDATA[", the same string the
                        // root branch returns as its value.
                        command.CtrlActionClass = "![CDATA[";
                        _FormCodeEditor formCodeEditor = new _FormCodeEditor(command.DynamicCode, command.CodeType);
                        formCodeEditor.ShowDialog();
                        command.DynamicCode = formCodeEditor.DynamicCode;
                        command.CodeType = formCodeEditor.CodeType;
                    }
                    else if (scriptCodeType == ScriptCodeType.CodeFile)
                    {
                        m_ofd.FileName = value.ToString();
                        if (m_ofd.ShowDialog() == DialogResult.OK)
                        {
                            // The chosen file is returned as a path relative to PathWrap's base.
                            // Cancelling keeps the previous value.
                            objValue = CommonToolkit.PathWrap.GetRelativePath(m_ofd.FileName);
                        }
                    }
                    else
                    {
                        _FormCtrlAction formCtrlAction = new _FormCtrlAction();
                        formCtrlAction.TypeName = typeof(ICtrlAction);
                        // The picker lists ICtrlAction types from the command's own assembly file.
                        // Cancelling keeps the previous value.
                        formCtrlAction.AssemblyName = command.AssemblyFileName;
                        if (formCtrlAction.ShowDialog() == DialogResult.OK)
                        {
                            objValue = formCtrlAction.CtrlActionName;
                        }
                    }
                }
                else if (property is RootProperty)
                {
                    RootProperty rootProperty = property as RootProperty;

                    if (rootProperty.DynamicCode == ScriptCodeType.ScriptCode)
                    {
                        XmlDocument xamDocument = new XmlDocument();
                        // The root script lives in the startup configuration file, resolved from a
                        // path relative to the application.
                        string pathStart = CommonToolkit.PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
                        xamDocument.Load(pathStart);
                        XmlElement element = null;
                        XmlCDataSection cdataSematic = null;
                        // "script".ToLower() is simply "script". Exactly one match is edited, and
                        // none creates a new element. Two or more leave element null, so editing
                        // is skipped, yet the marker is still returned.
                        if (xamDocument.GetElementsByTagName("script".ToLower()).Count == 1)//完全匹配element
                        {
                            element = (XmlElement)xamDocument.GetElementsByTagName("script".ToLower())[0];
                        }
                        else if (xamDocument.GetElementsByTagName("script".ToLower()).Count == 0)
                        {
                            element = xamDocument.CreateElement("script".ToLower());
                        }

                        if (element != null)
                        {
                            // If the element has several CDATA children, the last one found is the
                            // one edited.
                            foreach (XmlNode item in element)
                            {
                                if (item is XmlCDataSection)
                                {
                                    cdataSematic = item as XmlCDataSection;
                                }
                            }
                            if (cdataSematic == null)
                            {
                                // A missing CDATA child gets an empty one created from the
                                // element's owner document.
                                cdataSematic = element.OwnerDocument.CreateCDataSection("");
                            }

                            CodeType codeType = CodeType.CSharp;
                            // GetAttribute returns an empty string for a missing attribute, so
                            // only "vb", in any letter case, selects VB. Everything else,
                            // including no attribute, means C#.
                            if (element.GetAttribute("codeType").Equals("vb", StringComparison.CurrentCultureIgnoreCase))
                            {
                                codeType = CodeType.VB;
                            }
                            _FormCodeEditor formCodeEditor = new _FormCodeEditor(cdataSematic.InnerText, codeType);
                            formCodeEditor.ShowDialog();
                            cdataSematic.InnerText = formCodeEditor.DynamicCode;
                            codeType = formCodeEditor.CodeType;

                            // The code type is written back as "cs" or "vb", the same values read
                            // above.
                            string typeName = "cs";
                            if (codeType == CodeType.VB)
                            {
                                typeName = "vb";
                            }
                            element.SetAttribute("codeType", typeName);
                            // The edited text is handed on through the static
                            // _XMLTag.m_cDataValue. This method does not save the XML document.
                            _XMLTag.m_cDataValue = cdataSematic.Value;
                        }

                        // The property value becomes the marker string whenever the root script
                        // type is ScriptCode, regardless of what happened above.
                        objValue = "![CDATA[";
                    }
                    else if (rootProperty.DynamicCode == ScriptCodeType.CodeFile)
                    {
                        OpenFileDialog ofd = new OpenFileDialog();
                        ofd.Filter = CustomizeResources.String_CodeFileFilter;
                        // The dialog opens with the current value as its file name. Only OK
                        // replaces it with a relative path.
                        ofd.FileName = objValue.ToString();
                        if (ofd.ShowDialog() == DialogResult.OK)
                        {
                            objValue = CommonToolkit.PathWrap.GetRelativePath(ofd.FileName);
                        }
                    }
                    else
                    {
                        _FormCtrlAction formCtrlAction = new _FormCtrlAction();
                        formCtrlAction.TypeName = typeof(ICtrlAction);
                        // For the root property, the picker searches the assembly named on the
                        // RootProperty.
                        formCtrlAction.AssemblyName = rootProperty.AssemblyName;
                        if (formCtrlAction.ShowDialog() == DialogResult.OK)
                        {
                            objValue = formCtrlAction.CtrlActionName;
                        }
                    }    
                }
            }
            return objValue;
        }
    }
}
