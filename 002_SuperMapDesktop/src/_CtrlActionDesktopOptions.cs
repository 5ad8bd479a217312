/*
 * Builds the desktop options dialog with five pages, in order: common, environment, edit, help and
 * resources, then shows it modally. Each page is an OptionBase with a localized name, a header tip
 * formatted with the message-box title, and one OptionItem holding its control. Pages such as
 * DesktopOptionHelp copy their values into shared fields when OptionsForm raises SaveOptions.
 * After an OK result, the settings are written out through Application.ToApplicationXml.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using System.Diagnostics;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    internal class _CtrlActionDesktopOptions : CtrlAction
    {
        public _CtrlActionDesktopOptions()
        {

        }

        public _CtrlActionDesktopOptions(IBaseItem caller, IForm formClass)
			:base(caller,formClass)
		{

		}

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DesktopOptions);
                // A new dialog and new page controls are created on every run. A page such as
                // DesktopOptionHelp therefore reloads the current settings in its constructor.
                OptionsForm options = new OptionsForm();

                // common
                OptionBase optionCommon = new OptionBase();
                optionCommon.OptionName = FrameResources.String_Option_Common;
                // The {0} placeholder in the tip resource receives the message-box title. The same
                // pattern is used for every page header below.
                optionCommon.Header.OptionText = string.Format(FrameResources.String_Option_Common_TIP, UI.CommonToolkit.GetMessageBoxTitle());

                OptionItem item = new OptionItem();
                item.Control = new DesktopOptionCommon();
                optionCommon.Items.Add(item);
                
                // environment
                options.Options.Add(optionCommon);
                // The Add just above appends the common page. Each section comment in this method
                // sits before the Add of the previous page, not the page it names.
                OptionBase optionEnvironment = new OptionBase();
                optionEnvironment.OptionName = FrameResources.String_Option_Environment;
                optionEnvironment.Header.OptionText = string.Format(FrameResources.String_Option_Environment_TIP, UI.CommonToolkit.GetMessageBoxTitle());
                item = new OptionItem();
                item.Control = new DesktopOptionEnvironment();
                optionEnvironment.Items.Add(item);
                
                // edit
                options.Options.Add(optionEnvironment);
                OptionBase optionEdit = new OptionBase();
                optionEdit.OptionName = FrameResources.String_Option_Edit;
                optionEdit.Header.OptionText = string.Format(FrameResources.String_Option_Edit_TIP, UI.CommonToolkit.GetMessageBoxTitle());
                item = new OptionItem();
                item.Control = new DesktopOptionEdit();
                optionEdit.Items.Add(item);

                // help
                options.Options.Add(optionEdit);
                OptionBase optionHelp = new OptionBase();
                optionHelp.OptionName = FrameResources.String_Option_Help;
                optionHelp.Header.OptionText = string.Format(FrameResources.String_Option_Help_TIP, UI.CommonToolkit.GetMessageBoxTitle());
                item = new OptionItem();
                item.Control = new DesktopOptionHelp();
                optionHelp.Items.Add(item);
                
                //resources
                options.Options.Add(optionHelp);
                OptionBase optionResources = new OptionBase();
                optionResources.OptionName = FrameResources.String_Resources;
                optionResources.Header.OptionText = string.Format(FrameResources.String_Resource_Message_Tip, UI.CommonToolkit.GetMessageBoxTitle());
                item = new OptionItem();
                item.Control = new OptionResourcesAbout();
                optionResources.Items.Add(item);
                options.Options.Add(optionResources);
                // Only an OK result writes the application XML. Any other result skips the write.
                if (options.ShowDialog() == DialogResult.OK)
                {
                    Application.ToApplicationXml();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            return false;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }

}
