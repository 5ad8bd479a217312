/*
 * Lets the user edit the attribute filter of the 3D dataset layer selected in the layer tree. The
 * current filter is loaded into an SQL expression dialog built over that layer's dataset. On OK,
 * the new expression is written to the layer's DisplayFilter and the layer data is updated. Any
 * exception is logged as a stack trace.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层管理器显示过滤。
    /// </summary>
    internal class _CtrlActionLayer3DManagerDisplayFilter : CtrlAction
    {
        //构造函数，什么处理也不做
        public _CtrlActionLayer3DManagerDisplayFilter()
            : base()
        { }

        /// <summary>
        /// 重写基类Run方法，执行菜单命令的方法实现。
        /// </summary>
        public override void Run()
        {
            try
            {
                SuperMap.UI.Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {

                    SuperMap.UI.Layer3DsTreeNodeBase layer3dDataset = layer3DsTree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
                    SuperMap.Realspace.Layer3DDataset dataset = layer3dDataset.GetData() as SuperMap.Realspace.Layer3DDataset;
                    SuperMap.Data.QueryParameter queryParam = dataset.DisplayFilter;
                    SuperMap.Desktop.UI.SQLExpressionForm filter = new UI.SQLExpressionForm(new SuperMap.Data.Dataset[] { dataset.Dataset });
                    // The dialog opens with the layer's current attribute filter already filled
                    // in.
                    filter.SQLSentence = queryParam.AttributeFilter;
                    // The expression is written back and the layer updated only on OK; any other
                    // result leaves the filter as it was.
                    if (filter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        queryParam.AttributeFilter = filter.SQLSentence;
                        //更新数据
                        dataset.UpdateData();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
