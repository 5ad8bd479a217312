/*
 * Builds status bar items from an XML description. CreateStatusBar walks two levels, treating
 * element children of the status node as groups and each group's children as items, and hands
 * every item node to LoadRibbonItems, which picks a builder by element name. Builders read
 * attributes such as id, label, index, width, image and customProperty, and most then call
 * LinkActionAndItem to bind a control action to the new item. Failures are written to the
 * application output and give a null or partly set up item instead of propagating, so one bad node
 * does not stop the rest.
 */
using System;
using System.Drawing;
using System.Xml;
using System.IO;

namespace SuperMap.Desktop
{
	internal class _StatusBarLoad
	{
        /// <summary>
        /// statusBar must be a _StatusBar, because items are added through that type; group nodes
        /// that are not elements are skipped, and group children are passed as XmlElement, so
        /// comments or text nodes become null and add nothing.
        /// </summary>
        internal static void CreateStatusBar(XmlNode statusNode, IForm formClass, IStatusBar statusBar)
        {
            try
            {
                if (statusNode.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < statusNode.ChildNodes.Count; i++)
                    {
                        XmlNode groupNode = statusNode.ChildNodes[i];
                        if (groupNode.NodeType == XmlNodeType.Element)
                        {
                            for (int j = 0; j < groupNode.ChildNodes.Count; j++)
                            {
                                IBaseItem item = LoadRibbonItems(groupNode.ChildNodes[j] as XmlElement, formClass);
                                if (item != null)
                                {
                                    (statusBar as _StatusBar).AddBaseItem(item);
                                }
                            }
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
	    /// Dispatches on the element's LocalName, which is case-sensitive; a null node or an
	    /// unknown name returns null.
	    /// </summary>
	    private static IBaseItem LoadRibbonItems(XmlElement itemNode, IForm formClass)
		{
			IBaseItem item = null;
            try
            {
                if (itemNode != null)
                {
                    switch (itemNode.LocalName)
                    {
                        case "button":
                            item = LoadStatusBarItemButton(itemNode, formClass);
                            break;
                        case "buttonDropdown":
                            item = LoadStatusBarItemButtonDropdown(itemNode, formClass);
                            break;
                        case "comboBox":
                            item = LoadStatusBarItemComboBox(itemNode, formClass);
                            break;
                        case "textBox":
                            item = LoadStatusBarItemEditBox(itemNode, formClass);
                            break;
                        case "checkBox":
                            item = LoadStatusBarItemcheckBox(itemNode, formClass);
                            break;
                        case "label":
                            item = LoadStatusBarItemLabelItem(itemNode, formClass);
                            break;
                        case "colorButton":
                            item = LoadStatusBarItemColorButtonItem(itemNode, formClass);
                            break;
                        case "control":
                            item = LoadStatusBarItemControl(itemNode, formClass);
                            break;
                        case "separator":
                            // Separators are built inline from id, label and index, and are the
                            // one kind here that gets no action linked.
                            _SeperatorStatusBar sepStatusButton = new _SeperatorStatusBar();
                            sepStatusButton.ID = itemNode.GetAttribute("id");
                            sepStatusButton.Text = itemNode.GetAttribute("label");
                            sepStatusButton.Index = ConvertStringToInt(itemNode.GetAttribute("index"));
                            item = sepStatusButton;
                            break;
                        case "integerUpDown":
                            // integerUpDown items parse themselves through their own FromXml and
                            // are then linked to an action like the others.
                            item = _IntegerUpDownStatusBar.FromXml(itemNode);
                            LinkActionAndItem(itemNode, item, formClass);
                            break;
                    }
                    if (item != null)
                    {
                        // GetAttribute returns an empty string for a missing attribute, so an item
                        // is visible unless visible is exactly "false".
                        item.Visible = (itemNode.GetAttribute("visible") != "false");
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return item;
		}

        /// <summary>
        /// 创建StatusBar Button
        /// </summary>
        /// <param name="itemNode"></param>
        /// <param name="formClass"></param>
        /// <returns></returns>
        private static IBaseItem LoadStatusBarItemButton(XmlElement itemNode, IForm formClass)
        {
            _ButtonStatusBar statusBarButton = null;
            try
            {
                // The button reads its own attributes in FromXml; if that throws, null is returned
                // and nothing is linked.
                statusBarButton = _ButtonStatusBar.FromXml(itemNode);

                LinkActionAndItem(itemNode, statusBarButton, formClass);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return statusBarButton;
        }

        /// <summary>
        /// 创建StatusBar ButtonDropdown
        /// </summary>
        /// <param name="itemNode"></param>
        /// <param name="formClass"></param>
        /// <returns></returns>
        private static IBaseItem LoadStatusBarItemButtonDropdown(XmlElement itemNode, IForm formClass)
        {
            _ButtonDropdown statusBtnDropdown = null;
            try
            {
                statusBtnDropdown = new _ButtonDropdown(itemNode.GetAttribute("id"));
                statusBtnDropdown.Index = ConvertStringToInt(itemNode.GetAttribute("index"));
                statusBtnDropdown.Text = itemNode.GetAttribute("label");
                // A missing size reads as an empty string, so ToLower is safe; only "large", in
                // any case, picks the large image and style, and anything else uses the small
                // image.
                if ((itemNode.GetAttribute("size")).ToLower().Equals("large"))
                {
                    statusBtnDropdown.LargeImage = GetBitmap(itemNode.GetAttribute("image"));
                    statusBtnDropdown.SizeStyle = SizeStyle.ImageAndTextInLargeIcon;
                }
                else
                {
                    statusBtnDropdown.Image = GetBitmap(itemNode.GetAttribute("image"));
                    statusBtnDropdown.SizeStyle = SizeStyle.ImageAndTextInSmallIcon;
                }

                // checkState "true" in any case gives Checked; every other value, including a
                // missing one, gives Unchecked.
                if ((itemNode.GetAttribute("checkState")).ToLower().Equals("true"))
                {
                    statusBtnDropdown.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    statusBtnDropdown.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }

                string style = itemNode.GetAttribute("style").ToLower();
                // "text" and "image", compared after lowering, pick text only or image only; any
                // other value, including none, shows both.
                switch (style)
                {
                    case "text":
                        statusBtnDropdown.Style = Janus.Windows.Ribbon.CommandStyle.TextOnly;
                        break;
                    case "image":
                        statusBtnDropdown.Style = Janus.Windows.Ribbon.CommandStyle.ImageOnly;
                        break;
                    default:
                        statusBtnDropdown.Style = Janus.Windows.Ribbon.CommandStyle.ImageAndText;
                        break;
                }

                // The action is linked before sub items load, so a failure while loading sub items
                // still leaves the dropdown linked.
                LinkActionAndItem(itemNode, statusBtnDropdown, formClass);

                // Sub items load only from the first child node; this test ignores case, but the
                // following check needs the name to be exactly subItems.
                if (itemNode.HasChildNodes && itemNode.ChildNodes[0].Name.ToLower().Equals(("subItems").ToLower()))
                {
                    XmlElement itemsNode = itemNode.ChildNodes[0] as XmlElement;
                    if (itemsNode != null && itemsNode.Name == "subItems")
                    {
                        for (int i = 0; i < itemsNode.ChildNodes.Count; i++)
                        {
                            // Each child goes through LoadRibbonItems again, so a subItems list
                            // can hold any supported kind, including another dropdown.
                            XmlElement childItemNode = itemsNode.ChildNodes[i] as XmlElement;

                            (statusBtnDropdown.Items as _ButtonDropdownItemCollection).Add(LoadRibbonItems(childItemNode, formClass));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return statusBtnDropdown;
        }

        /// <summary>
        /// 创建StatusBarItem EditBox
        /// </summary>
        /// <param name="itemNode"></param>
        /// <param name="formClass"></param>
        /// <returns></returns>
        private static IBaseItem LoadStatusBarItemEditBox(XmlElement itemNode, IForm formClass)
        {
            _TextBoxStatusBar statusTextBox = null;
            try
            {
                statusTextBox = new _TextBoxStatusBar();
                statusTextBox.Text = itemNode.GetAttribute("label");
                statusTextBox.Index = ConvertStringToInt(itemNode.GetAttribute("index"));
                // readOnly is compared exactly, so "True" leaves the box editable.
                if (itemNode.GetAttribute("readOnly").Equals("true"))
                {
                    statusTextBox.ReadOnly = true;
                }
                else
                {
                    statusTextBox.ReadOnly = false;
                }

                try
                {
                    string strWidth = itemNode.GetAttribute("width");
                    // A missing width sets 0; a non-numeric or out-of-range width makes Convert
                    // throw, which the inner catch drops without logging, leaving the width as
                    // constructed while loading carries on.
                    if (strWidth.Length > 0)
                    {
                        int Width = Convert.ToInt32(strWidth);
                        statusTextBox.Width = Width;
                    }
                    else
                    {
                        statusTextBox.Width = 0;
                    }
                }
                catch
                {
                }
                // The action is linked before CustomProperty is set.
                LinkActionAndItem(itemNode, statusTextBox, formClass);
                statusTextBox.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return statusTextBox;
        }

        /// <summary>
        /// 创建StatusBarItem ComboBox
        /// </summary>
        /// <param name="itemNode"></param>
        /// <param name="formClass"></param>
        /// <returns></returns>
        private static IBaseItem LoadStatusBarItemComboBox(XmlElement itemNode, IForm formClass)
        {
            _ComboBoxStatusBar statusComboBox = null;
            try
            {
                Janus.Windows.EditControls.ComboStyle dsCBoxStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
                // The match is case-sensitive: "simple" and "dropDown" both give DropDown, and any
                // other value, including a missing one, gives DropDownList.
                switch (itemNode.GetAttribute("dropDownStyle"))
                {
                    case "simple":
                    case "dropDown":
                        dsCBoxStyle = Janus.Windows.EditControls.ComboStyle.DropDown;
                        break;
                    default:
                        dsCBoxStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
                        break;
                }
                string commandText=string.Empty;
                statusComboBox = new _ComboBoxStatusBar(dsCBoxStyle,commandText);
                // The index is parsed by UI.CommonToolkit.ConvertStringToInt, not by the private
                // helper in this class.
                statusComboBox.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));

                for (int i = 0; i < itemNode.ChildNodes.Count; i++)
                {
                    XmlElement childItemNode = itemNode.ChildNodes[i] as XmlElement;
                    if (childItemNode != null)
                    {
                        // Entries marked visible="false" are not added at all, unlike top-level
                        // items, which are built and then hidden.
                        if (childItemNode.GetAttribute("visible") == "false")
                        {
                            continue;
                        }
                        string label = childItemNode.GetAttribute("label");
                        Bitmap image = GetBitmap(childItemNode.GetAttribute("image"));

                        // Each entry is created with the combo box's Items collection, cast to
                        // _ComboBoxItemCollection, and then added to that same collection.
                        _ComboBoxItem comboBoxItem = new _ComboBoxItem(statusComboBox.Items as _ComboBoxItemCollection);
                        comboBoxItem.Text = label;
                        comboBoxItem.Image = image;                        
                        comboBoxItem.Name = childItemNode.GetAttribute("name");
                        statusComboBox.Items.Add(comboBoxItem);
                    }
                }
            
                try
                {
                    // An empty width leaves the default width; a width that fails to convert is
                    // dropped silently by the inner catch.
                    string strWidth = itemNode.GetAttribute("width");
                    if (strWidth.Length > 0)
                    {
                        int Width = Convert.ToInt32(strWidth);
                        statusComboBox.Width = Width;
                    }
                }
                catch
                {
                }
                LinkActionAndItem(itemNode, statusComboBox, formClass);
                statusComboBox.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return statusComboBox;
        }

        private static Bitmap GetBitmap(string path)
        {
            Bitmap image = null;
            try
            {
                // A null or empty path gives null; otherwise the path goes through
                // PathWrap.GetFullPathName, and a file that does not exist also gives null without
                // any log entry.
                if (path != null && !path.Equals(""))
                {
                    string fullPath = CommonToolkit.PathWrap.GetFullPathName(path);
                    if (File.Exists(fullPath))
                    {
                        // Only a failure while loading an existing file is logged, and it still
                        // returns null.
                        image = new Bitmap(fullPath);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return image;
        }
        private static IBaseItem LoadStatusBarItemcheckBox(XmlElement itemNode, IForm formClass)
        {
            _CheckBoxStatusBar statusCheckBox = null;
            try
            {

                // The check box reads its own attributes through FromXml and is linked only if
                // that succeeds.
                statusCheckBox = _CheckBoxStatusBar.FromXml(itemNode);

                LinkActionAndItem(itemNode, statusCheckBox, formClass);

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return statusCheckBox;
        }
        private static IBaseItem LoadStatusBarItemLabelItem(XmlElement itemNode, IForm formClass)
        {
            _LabelStatusBar statusLabel = null;
            try
            {
                // Labels read id, label and index directly; a width that is missing or fails to
                // convert leaves the default.
                statusLabel = new _LabelStatusBar();
                statusLabel.ID = itemNode.GetAttribute("id");
                statusLabel.Text = itemNode.GetAttribute("label");
                statusLabel.Index = ConvertStringToInt(itemNode.GetAttribute("index"));
                try
                {
                    string strWidth = itemNode.GetAttribute("width");
                    if (strWidth.Length > 0)
                    {
                        int Width = Convert.ToInt32(strWidth);
                        statusLabel.Width = Width;
                    }
                }
                catch
                {
                }
                LinkActionAndItem(itemNode, statusLabel, formClass);
                statusLabel.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return statusLabel;
        }

        private static IBaseItem LoadStatusBarItemColorButtonItem(XmlElement itemNode, IForm formClass)
        {
            _ColorButtonStatusBar statusToolColorChooseButton = null;
            try
            {
                // Color buttons and control items are both built by their own FromXml and then
                // linked, and a throw from FromXml returns null.
                statusToolColorChooseButton = _ColorButtonStatusBar.FromXml(itemNode);

                LinkActionAndItem(itemNode, statusToolColorChooseButton, formClass);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return statusToolColorChooseButton;
        }

        private static IBaseItem LoadStatusBarItemControl(XmlElement itemNode, IForm formClass)
        {
            _ControlStatusBar statusToolControl = null;
            try
            {
                statusToolControl = _ControlStatusBar.FromXml(itemNode);

                LinkActionAndItem(itemNode, statusToolControl, formClass);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return statusToolControl;
        }

		private static void LinkActionAndItem(XmlNode itemNode, IBaseItem item, IForm formClass)
		{
			try
			{
				// GetCtrlAction receives the node, the item and the form; a non-null action is
				// linked both ways, with the item as its Caller and the action as the item's
				// CtrlAction.
				ICtrlAction tmpAction = CommonToolkit.CtrlActionWrap.GetCtrlAction(itemNode, item, formClass);
				// A null action leaves the item without one, and nothing is logged.
				if (tmpAction != null)
				{
					tmpAction.Caller = item;
					item.CtrlAction = tmpAction;
				}
			}
			catch(System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

        /// <summary>
        /// 将字符串数字转化位整型数字
        /// </summary>
        /// <param name="lab"></param>
        /// <returns></returns>
        private static int ConvertStringToInt(string lab)
        {
            int result = -1;
            try
            {
                // "12" gives 12; an empty or null string keeps -1, and "abc" throws inside
                // Convert, is logged and also keeps -1.
                if (lab != null && !lab.Equals(""))
                {
                    result = Convert.ToInt32(lab);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Any negative result, whether from bad input or a string such as "-5", is replaced by
            // the fixed fallback value.
            if (result < 0)
            {
                result = 64896;
            }
            return result;
        }
	
	}
}
