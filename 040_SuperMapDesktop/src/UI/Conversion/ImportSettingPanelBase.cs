/*
 * Provides a base import settings panel that gathers the chosen data files and works out which of
 * their import settings agree. Assigning DataFileInfos refills the file collection and calls
 * UpdateControls. UpdateControls gets property names from AddPropertyNamesToList and reads the
 * first file's values by reflection. It then compares every other file's settings against those
 * values and narrows the multi-band import modes down to those all files support. Derived panels
 * use m_propertiesFirst, m_propertyAllSameFlags and m_supportMultiBandImportModes to fill their
 * controls. Most failures are written to the application output rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 数据导入的导入设置面板的基类。自定义的导入设置面板应该继承此基类，不可直接继承 UserControl。
    /// </summary>
    /// <remarks>数据导入通常会根据待导入的数据格式的不同，显示不同的设置面板，在此面板中用户可以对将要导入的数据进行设置。
    /// 自定义的导入设置面板应该继承此类。此类的使用方法如下：<br/>
    /// 1. 在自定义的面板类中覆盖 AddPropertyNamesToList 方法，将此面板中所有对应于 ImportSetting 类属性的控件的属性名称添加到列表中。<br/>
    /// 2. 在自定义的面板类中覆盖 UpdateControls 方法，在此方法中根据当前选择的 DataFileInfo 对象的 ImportSetting 类中的属性值更新界面控
    /// 件的显示值。其中，DataFileInfos 属性为用户 选择的待导入的数据信息 DataFileInfo 对象集合，DataFileInfo 类对象包括路径、类型等信
    /// 息，ImportSetting 是 DataFileInfo 对象的导入参数类，里面记录的是 DataFileInfo 的导入参数，不同数据格式的导入设置面板需要的导入
    /// 参数可能不同，那么对应的 DataFileInfo 对象的导入参数类多数时候也不同。<br/>
    /// 更新界面控件显示的属性值时用户可以参考下面几步：<br/>
    /// (1)确定 DataFileInfo 对象的导入参数类型 ImportSetting，获取数据格式当前选中的 DataFileInfo 对象的导入参数值。<br/>
    /// (2)判断自定义的面板类中的每个控件是否存在对应的 ImportSetting 类属性，如果有，则获取此属性值，反之跳过此控件。<br/>
    /// (3)用此属性值更新界面控件的值。<br/>
    /// 3. 此面板需要隐藏或显示一些控件时可在其基类中增加相应的变量，或直接重写基类的方法。
    /// </remarks>
    public class ImportSettingPanelBase : UIUserControl
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in the constructor and only cleared and refilled afterwards, so it is never
        /// null.
        /// </summary>
        protected DataFileInfoCollection m_dataFileInfos;

        /// <summary>
        /// 当前导入数据的所有数据源第一个导入数据对应的所有属性值。以属性名为键，属性值为值
        /// </summary>
        protected Dictionary<string, object> m_propertiesFirst;

        /// <summary>
        /// 各属性为所有导入数据共有，而且数据的属性值全部相等。以属性名为键，属性值为值
        /// </summary>
        protected Dictionary<string, bool> m_propertyAllSameFlags;

        /// <summary>
        /// 当前导入数据源支持的复合数据集导入方式
        /// </summary>
        protected List<MultiBandImportMode> m_supportMultiBandImportModes;

        /// <summary>
        /// 所关注的属性名的列表，该列表记录了控件关联的 ImportSetting 对应的属性名。
        /// </summary>
        protected List<string> m_propertyNames;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion

        #region 构造函数相关

        /// <summary>
        /// 构造导入设置面板
        /// </summary>
        public ImportSettingPanelBase()
        {
            InitializeComponent();
            // Creating the collection here lets UpdateControls read Count safely even before
            // DataFileInfos has ever been assigned.
            m_dataFileInfos = new DataFileInfoCollection();
        }

        #endregion

        #region 属性相关

        /// <summary>
        /// 设置有效的数据信息数组
        /// </summary>
        public virtual DataFileInfo[] DataFileInfos
        {
            // Set-only. A null value leaves the collection empty, and every assignment, including
            // null, triggers UpdateControls.
            set
            {
                m_dataFileInfos.Clear();
                if (value != null)
                {
                    m_dataFileInfos.AddRange(value);
                }
                // Runs after the refill so the comparison state is built from the new selection,
                // not the previous one.
                UpdateControls();
            }
        }

        #endregion

        #region 控件更新相关

        /// <summary>
        /// 添加所关注的对应于 ImportSetting 类属性的控件的属性名称到列表中。
        /// 可以重写此方法，添加所关注的对应于 ImportSetting 类属性的控件的属性名称到列表中。
        /// 在此添加时请注意不要和已有的属性名重复；此方法会在 UpdateControls 方法中调用，
        /// 也就是说每次选择的导入数据变化时都会做最早的更新。
        /// </summary>
        protected virtual void AddPropertyNamesToList()
        {
            try
            {
                // The base method creates a new empty list on every call. An override must create
                // this list, by calling the base or by itself, before adding names. Otherwise the
                // loop in UpdateControls meets a null list, and the exception is only logged.
                m_propertyNames = new List<string>();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据选择的导入文件的 ImportSetting 对象更新面板上各控件的状态。
        /// 可以重写此方法，先调用 AddPropertyNamesToList 方法添加控件的属性值，
        /// 再根据所获取的第一个导入数据文件的 ImportSetting 的属性值更新界面控件的显示。
        /// UpdateControls 一般默认先记录导入数据的第一个数据信息的导入设置属性值，然后再
        /// 遍历其他导入数据的数据信息，如果其他的数据的导入设置信息的属性值与第一个的展示
        /// 属性值相同，则界面中对应的控件均为此值，反之强制置为默认值。
        /// </summary>
        protected virtual void UpdateControls()
        {
            try
            {
                // With no files the method returns early, so the dictionaries and mode list keep
                // whatever an earlier call left, or stay null.
                if (m_dataFileInfos.Count <= 0)
                {
                    return;
                }
                DataFileInfo dataFileInfoFirst = m_dataFileInfos[0];
                ImportSetting importSettingFirst = dataFileInfoFirst.ImportSetting;

                #region 初始化与默认值相关的对象

                m_propertiesFirst = new Dictionary<string, object>();
                m_supportMultiBandImportModes = new List<MultiBandImportMode>();
                // Starts from the first file's modes; the loop below only removes entries, leaving
                // the intersection across all files.
                m_supportMultiBandImportModes.AddRange(m_dataFileInfos[0].GetSupportMultiBandImportModes());
                AddPropertyNamesToList();
                foreach (string propertyName in m_propertyNames)
                {
                    // Dictionary.Add throws on a duplicate name, which aborts the rest of the
                    // update into the catch below. A property the setting type lacks is stored as
                    // null.
                    m_propertiesFirst.Add(propertyName, GetProperty(importSettingFirst, propertyName));
                }
                m_propertyAllSameFlags = new Dictionary<string, bool>();
                foreach (string propertyName in m_propertyNames)
                {
                    // Every flag starts true and can only be turned false by the comparison loop.
                    m_propertyAllSameFlags.Add(propertyName, true);
                }
                #endregion

                #region 遍历其他数据源对应的导入设置

                foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                {
                    ImportSetting importSettingNext = dataFileInfo.ImportSetting;
                    // The loop also visits the first entry, but this test skips any file whose
                    // ImportSetting is the same object as the first's, including the first file
                    // itself.
                    if (importSettingFirst != importSettingNext)
                    {
                        MultiBandImportMode[] importModes = dataFileInfo.GetSupportMultiBandImportModes();
                        int supportImportModesCount = m_supportMultiBandImportModes.Count;
                        // Iterating backwards keeps RemoveAt from shifting unvisited entries.
                        // Example: modes [A, B, C] against a file supporting only A and C gives
                        // i=2 keep C, i=1 remove B, i=0 keep A, leaving [A, C].
                        for (int i = supportImportModesCount - 1; i >= 0; i--)
                        {
                            if (!DataFileInfo.CantainMultiBandImportMode(importModes, m_supportMultiBandImportModes[i]))
                            {
                                m_supportMultiBandImportModes.RemoveAt(i);
                            }
                        }
                        // 判断各属性值是否相等
                        foreach (string propertyName in m_propertyNames)
                        {
                            // A flag already false skips the reflection call. Object.Equals treats
                            // two nulls as equal and compares boxed values by value, so two
                            // settings holding the int 5 still match.
                            if (m_propertyAllSameFlags[propertyName] && !Object.Equals(
                                GetProperty(importSettingNext, propertyName), m_propertiesFirst[propertyName]))
                            {
                                m_propertyAllSameFlags[propertyName] = false;
                            }
                        }
                    }
                }

                #endregion
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is logged, and the state fields may be left partly built.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查是否所有的数据对象均含有这个属性
        /// </summary>
        /// <param name="propertyName">属性名</param>
        /// <returns>是否所有的数据对象均含有这个属性</returns>
        protected bool CheckAllDataHasThisProperty(string propertyName)
        {
            bool result = true;
            try
            {
                foreach (DataFileInfo info in m_dataFileInfos)
                {
                    // A property that exists but currently holds null also counts as missing. An
                    // empty collection returns true.
                    if (GetProperty(info.ImportSetting, propertyName) == null)
                    {
                        result = false;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 获取数据源的某个属性值
        /// </summary>
        /// <param name="importSetting">属性的来源对象</param>
        /// <param name="propertyName">属性名</param>
        /// <returns>属性值，属性不存在时为 null</returns>
        protected object GetProperty(ImportSetting importSetting, string propertyName)
        {
            object value = null;
            try
            {
                // A null importSetting throws here, gets logged, and the method returns null, the
                // same as for a missing property.
                Type type = importSetting.GetType();
                // Only public instance properties are found, matched case-sensitively by name.
                PropertyInfo property = type.GetProperty(propertyName);
                if (property != null)
                {
                    value = property.GetValue(importSetting, null);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return value;
        }

        /// <summary>
        /// 设置数据源的某个属性值
        /// </summary>
        /// <param name="importSetting">属性的修改对象</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="value">属性值</param>
        protected void SetProperty(ImportSetting importSetting, string propertyName, object value)
        {
            try
            {
                Type type = importSetting.GetType();
                PropertyInfo property = type.GetProperty(propertyName);
                // A missing property gives a null PropertyInfo, and this line then throws. That
                // error, or a value of the wrong type, is swallowed silently by the empty catch.
                property.SetValue(importSetting, value, null);
            }
            catch
            {
            }
        }
        #endregion
    }
}
