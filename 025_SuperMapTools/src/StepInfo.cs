/*
 * Turns a step kind, a Visual Studio version and an outcome into localized display text, and holds
 * the state of one step in a registration run. The static constructor fills two dictionaries once,
 * taking every value from the RegisterTemplateResources strings. Step names are keyed by kind and
 * version, and step messages by kind, version and result. Each instance ties a step kind and the
 * delegate that performs it to an owning RegisterBase, whose Version picks the text that Name
 * returns. Callers invoke Run to perform the step, move its state through ChangeStatus, and can
 * pass the StepResult to GetMessage for the matching text.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Tools
{
    /// <summary>
    /// Built once per step of an owner's sequence. Instances hold only the owner, kind, status and
    /// action, while all text lives in the shared static tables.
    /// </summary>
    internal class StepInfo
    {
        /// <summary>
        /// Display names keyed by strings from MakeStepKey. It holds ten kinds for each of VS2008,
        /// VS2010 and VS2012, thirty entries in all, and is read by Name.
        /// </summary>
        static Dictionary<string, string> m_stepNames;
        /// <summary>
        /// Outcome texts keyed by strings from MakeMessageKey. Each of the ten kinds has a Failed
        /// and a Success entry per version, giving twenty per version and sixty in all, and the
        /// table is read by GetMessage.
        /// </summary>
        static Dictionary<string, string> m_stepMessages;

        /// <summary>
        /// Runs once, before the first instance is built or any static member is used, so both
        /// tables are full before Name or GetMessage reads them. Dictionary.Add throws on a
        /// duplicate key, so a pair added twice below would make this constructor throw, and every
        /// later use of the type would then raise TypeInitializationException.
        /// </summary>
        static StepInfo()
        {
            InitializeStepTypeNames();
            InitializeStepMessages();
        }

        /// <summary>
        /// Adds the VS2008 name for every StepType except NONE. The order of the Add calls does not
        /// matter, but each kind may appear only once for this version.
        /// </summary>
        private static void InitializeStepTypeNamesVS2008()
        {
            // The key here is "ST=CHECK_RUNNING,VS=VS2008", the same text Name builds for a
            // CHECK_RUNNING step whose owner reports VS2008.
            string key = MakeStepKey(StepType.CHECK_RUNNING, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Check_VS2008_Running);

            key = MakeStepKey(StepType.REGISTER_PROJECT, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2008_Plugin_Templates);

            key = MakeStepKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2008_CtrlAction_Templates);

            key = MakeStepKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2008_Plugin_Templates);

            key = MakeStepKey(StepType.INSTALL_ADDIN, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2008_References_Addin);

            key = MakeStepKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2008_ToolBox);

            key = MakeStepKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2008_References_Addin);

            key = MakeStepKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2008_CtrlAction_Templates);

            key = MakeStepKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2008_ToolBox);

            // SETUP is the tenth kind added for this version. NONE gets no entry, so a step of
            // that kind gets null from Name.
            key = MakeStepKey(StepType.SETUP, VSVersion.VS2008);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Setup_VS2008);
        }

        /// <summary>
        /// Adds the same ten kinds as the VS2008 set in a different order, keyed with VS2010 so
        /// they cannot collide with the other versions' keys.
        /// </summary>
        private static void InitializeStepTypeNamesVS2010()
        {
            string key = MakeStepKey(StepType.CHECK_RUNNING, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Check_VS2010_Running);

            key = MakeStepKey(StepType.REGISTER_PROJECT, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2010_Plugin_Templates);

            key = MakeStepKey(StepType.INSTALL_ADDIN, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2010_References_Addin);

            key = MakeStepKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2010_References_Addin);
            
            key = MakeStepKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2010_CtrlAction_Templates);

            key = MakeStepKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2010_ToolBox);

            key = MakeStepKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2010_Plugin_Templates);

            key = MakeStepKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2010_CtrlAction_Templates);

            key = MakeStepKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2010_ToolBox);

            key = MakeStepKey(StepType.SETUP, VSVersion.VS2010);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Setup_VS2010);
        }

        /// <summary>
        /// Adds the same ten kinds again under VS2012. VSVersion.None gets no names, so an owner
        /// reporting None yields null for any step.
        /// </summary>
        private static void InitializeStepTypeNamesVS2012()
        {
            string key = MakeStepKey(StepType.CHECK_RUNNING, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Check_VS2012_Running);

            key = MakeStepKey(StepType.REGISTER_PROJECT, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2012_Plugin_Templates);

            key = MakeStepKey(StepType.INSTALL_ADDIN, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2012_References_Addin);

            key = MakeStepKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2012_References_Addin);

            key = MakeStepKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2012_CtrlAction_Templates);

            key = MakeStepKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Register_VS2012_ToolBox);

            key = MakeStepKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2012_Plugin_Templates);

            key = MakeStepKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2012_CtrlAction_Templates);

            key = MakeStepKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Unregister_VS2012_ToolBox);

            key = MakeStepKey(StepType.SETUP, VSVersion.VS2012);
            m_stepNames.Add(key, Properties.RegisterTemplateResources.String_StepName_Setup_VS2012);
        }

        /// <summary>
        /// Builds the name table for all three versions. The version methods are independent, so
        /// their call order only changes insertion order.
        /// </summary>
        private static void InitializeStepTypeNames()
        {
            // The dictionary must exist before the per-version methods add to it, or their Add
            // calls would hit a null field.
            m_stepNames = new Dictionary<string, string>();
            InitializeStepTypeNamesVS2008();
            InitializeStepTypeNamesVS2010();
            InitializeStepTypeNamesVS2012();
        }

        /// <summary>
        /// Adds VS2008 messages, one per StepType other than NONE and per StepResult, for twenty
        /// entries. The keys are built exactly as GetMessage builds them at lookup time.
        /// </summary>
        private static void InitializeStepMessagesVS2008()
        {
            // This key is "ST=CHECK_RUNNING,VS=VS2008,SR=Failed". A failed running check maps to
            // the running error text, while the Success entry below maps to the not-running
            // prompt.
            string key = MakeMessageKey(StepType.CHECK_RUNNING, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Running_VS2008);

            key = MakeMessageKey(StepType.CHECK_RUNNING, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_NotRunning_VS2008);

            key = MakeMessageKey(StepType.REGISTER_PROJECT, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2008_Plugin_Templates_Failed);

            key = MakeMessageKey(StepType.REGISTER_PROJECT, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2008_Plugin_Templates_Success);

            key = MakeMessageKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2008_Plugin_Templates_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2008_Plugin_Templates_Success);

            key = MakeMessageKey(StepType.INSTALL_ADDIN, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2008_References_Addin_Failed);

            key = MakeMessageKey(StepType.INSTALL_ADDIN, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2008_References_Addin_Success);

            key = MakeMessageKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2008_References_Addin_Failed);

            key = MakeMessageKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2008_References_Addin_Success);

            key = MakeMessageKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2008_CtrlAction_Templates_Failed);

            key = MakeMessageKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2008_CtrlAction_Templates_Success);

            key = MakeMessageKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2008_CtrlAction_Templates_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2008_CtrlAction_Templates_Success);

            key = MakeMessageKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2008_ToolBox_Failed);

            key = MakeMessageKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2008_ToolBox_Success);

            key = MakeMessageKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2008_ToolBox_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2008_ToolBox_Success);

            key = MakeMessageKey(StepType.SETUP, VSVersion.VS2008, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Setup_VS2008_Failed);

            key = MakeMessageKey(StepType.SETUP, VSVersion.VS2008, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Setup_VS2008_Success);
        }

        /// <summary>
        /// Mirrors the VS2008 messages with VS2010 keys, matching the kind and result pairs one to
        /// one for twenty entries.
        /// </summary>
        private static void InitializeStepMessagesVS2010()
        {
            string key = MakeMessageKey(StepType.CHECK_RUNNING, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Running_VS2010);

            key = MakeMessageKey(StepType.CHECK_RUNNING, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_NotRunning_VS2010);

            key = MakeMessageKey(StepType.REGISTER_PROJECT, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2010_Plugin_Templates_Failed);

            key = MakeMessageKey(StepType.REGISTER_PROJECT, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2010_Plugin_Templates_Success);

            key = MakeMessageKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2010_Plugin_Templates_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2010_Plugin_Templates_Success);

            key = MakeMessageKey(StepType.INSTALL_ADDIN, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2010_References_Addin_Failed);

            key = MakeMessageKey(StepType.INSTALL_ADDIN, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2010_References_Addin_Success);

            key = MakeMessageKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2010_References_Addin_Failed);

            key = MakeMessageKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2010_References_Addin_Success);

            key = MakeMessageKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2010_CtrlAction_Templates_Failed);

            key = MakeMessageKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2010_CtrlAction_Templates_Success);

            key = MakeMessageKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2010_CtrlAction_Templates_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2010_CtrlAction_Templates_Success);

            key = MakeMessageKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2010_ToolBox_Failed);

            key = MakeMessageKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2010_ToolBox_Success);

            key = MakeMessageKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2010_ToolBox_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2010_ToolBox_Success);

            key = MakeMessageKey(StepType.SETUP, VSVersion.VS2010, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Setup_VS2010_Failed);

            key = MakeMessageKey(StepType.SETUP, VSVersion.VS2010, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Setup_VS2010_Success);
        }

        /// <summary>
        /// Adds the same twenty pairs under VS2012. For any defined kind other than NONE, either
        /// result and any of the three versions, GetMessage therefore finds an entry.
        /// </summary>
        private static void InitializeStepMessagesVS2012()
        {
            string key = MakeMessageKey(StepType.CHECK_RUNNING, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Running_VS2012);

            key = MakeMessageKey(StepType.CHECK_RUNNING, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_NotRunning_VS2012);

            key = MakeMessageKey(StepType.REGISTER_PROJECT, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2012_Plugin_Templates_Failed);

            key = MakeMessageKey(StepType.REGISTER_PROJECT, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2012_Plugin_Templates_Success);

            key = MakeMessageKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2012_Plugin_Templates_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_PROJECT, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2012_Plugin_Templates_Success);

            key = MakeMessageKey(StepType.INSTALL_ADDIN, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2012_References_Addin_Failed);

            key = MakeMessageKey(StepType.INSTALL_ADDIN, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2012_References_Addin_Success);

            key = MakeMessageKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2012_References_Addin_Failed);

            key = MakeMessageKey(StepType.UNINSTALL_ADDIN, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2012_References_Addin_Success);

            key = MakeMessageKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2012_CtrlAction_Templates_Failed);

            key = MakeMessageKey(StepType.REGISTER_CTRLACTION, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2012_CtrlAction_Templates_Success);

            key = MakeMessageKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2012_CtrlAction_Templates_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_CTRLACTION, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2012_CtrlAction_Templates_Success);

            key = MakeMessageKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Install_VS2012_ToolBox_Failed);

            key = MakeMessageKey(StepType.REGISTER_TOOLBOX, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Install_VS2012_ToolBox_Success);

            key = MakeMessageKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Uninstall_VS2012_ToolBox_Failed);

            key = MakeMessageKey(StepType.UNREGISTER_TOOLBOX, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Uninstall_VS2012_ToolBox_Success);

            key = MakeMessageKey(StepType.SETUP, VSVersion.VS2012, StepResult.Failed);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Error_Setup_VS2012_Failed);

            key = MakeMessageKey(StepType.SETUP, VSVersion.VS2012, StepResult.Success);
            m_stepMessages.Add(key, Properties.RegisterTemplateResources.String_Prompt_Setup_VS2012_Success);
        }

        /// <summary>
        /// Builds the message table. The static constructor calls it after the name table, but
        /// neither table depends on the other.
        /// </summary>
        private static void InitializeStepMessages()
        {
            // Created before the three version methods run, since each of them adds straight into
            // this field.
            m_stepMessages = new Dictionary<string, string>();
            InitializeStepMessagesVS2008();
            InitializeStepMessagesVS2010();
            InitializeStepMessagesVS2012();
        }

        /// <summary>
        /// Builds a name key from the enum member names, not their numbers, so SETUP with VS2010
        /// gives "ST=SETUP,VS=VS2010". An undefined value prints as its number, for example "ST=7",
        /// and matches nothing in the table.
        /// </summary>
        private static string MakeStepKey(StepType stepType, VSVersion version)
        {
            return "ST=" + stepType.ToString() + ",VS=" + version.ToString();
        }

        /// <summary>
        /// Extends the name key with the result, so REGISTER_TOOLBOX, VS2012 and Success give
        /// "ST=REGISTER_TOOLBOX,VS=VS2012,SR=Success".
        /// </summary>
        private static string MakeMessageKey(StepType stepType, VSVersion version, StepResult stepResult)
        {
            return "ST=" + stepType.ToString() + ",VS=" + version.ToString() + ",SR=" + stepResult.ToString();
        }
        /// <summary>
        /// Returns the text for a step outcome from the message table. On a miss,
        /// Dictionary.TryGetValue writes the default into its out argument. For NONE,
        /// VSVersion.None or an undefined value the result is therefore null, not the empty string
        /// msg starts with.
        /// </summary>
        internal static string GetMessage(StepType stepType, VSVersion vsVersion, StepResult stepResult)
        {
            string key = MakeMessageKey(stepType, vsVersion, stepResult);
            string msg = string.Empty;
            m_stepMessages.TryGetValue(key, out msg);
            return msg;
        }

        /// <summary>
        /// Fixed at construction. Together with the owner's Version it forms the lookup key for
        /// Name.
        /// </summary>
        public StepType StepType
        {
            get { return m_stepType; }
        }
        /// <summary>
        /// The owning registrar. Name reads its Version on every call, so it must be non-null
        /// whenever Name is used, and the constructor stores it as given.
        /// </summary>
        private RegisterBase m_ownder;
        /// <summary>
        /// Lifecycle state. It starts as Idle and changes only through ChangeStatus, never by
        /// invoking the step's delegate.
        /// </summary>
        private StepStatus m_stepStatus;
        private StepType m_stepType;
        /// <summary>
        /// The action performed for this step, handed out unchanged by Run.
        /// </summary>
        private StepFunction m_stepFunction;
        /// <summary>
        /// Only records its arguments and sets the status to Idle. No text is looked up here, so
        /// the owner's Version may change before Name is first read and Name will follow it.
        /// </summary>
        public StepInfo(RegisterBase owner, StepType stepType, StepFunction func)
        {
            this.m_ownder = owner;

            this.m_stepType = stepType;
            this.m_stepStatus = StepStatus.Idle;

            this.m_stepFunction = func;
        }

        internal RegisterBase Owner
        {
            get { return this.m_ownder; }
        }
        /// <summary>
        /// Looked up on each read rather than cached, so the name follows the owner's current
        /// Version. For example, a REGISTER_PROJECT step whose owner reports VS2010 looks up
        /// "ST=REGISTER_PROJECT,VS=VS2010" and gets
        /// String_StepName_Register_VS2010_Plugin_Templates.
        /// </summary>
        internal String Name
        {
            get 
            {
                string name = string.Empty;

                string key = MakeStepKey(this.m_stepType, this.m_ownder.Version);

                // On a miss, TryGetValue overwrites name with null, so the empty start value is
                // never what a miss returns. A step of kind NONE, or an owner with VSVersion.None,
                // gives null.
                m_stepNames.TryGetValue(key, out name);
                return name;
            }
        }
        /// <summary>
        /// Returns the delegate without invoking it. The caller writes Run() to perform the step
        /// and receives its StepResult, and reading this property leaves Status unchanged.
        /// </summary>
        internal StepFunction Run
        {
            get { return m_stepFunction; }
        }
        /// <summary>
        /// Read-only view of the lifecycle state, which is set only through ChangeStatus.
        /// </summary>
        internal StepStatus Status
        {
            get { return m_stepStatus; }
        }
        /// <summary>
        /// Shape of a step's action: it takes no arguments and returns a StepResult. That result,
        /// with the step kind and the owner's version, selects the text from GetMessage.
        /// </summary>
        internal delegate StepResult StepFunction();
        /// <summary>
        /// Sets any status unconditionally. The class enforces no order such as Idle to Running to
        /// Done, so callers decide which transitions happen.
        /// </summary>
        internal void ChangeStatus(StepStatus status)
        {
            this.m_stepStatus = status;
        }
    }
}
