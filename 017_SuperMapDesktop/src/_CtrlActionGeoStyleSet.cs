/*
 * Opens the style settings dialog for the active map window. Enable decides whether the command
 * applies to the current selection in the layers tree. The command is offered only when every
 * checked layer shares one geometry kind: all point, all line or all region. It is also offered
 * only when no layer in the selection is grid or image. Check always reports unchecked.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打开风格设置界面功能
    /// </summary>
    class _CtrlActionGeoStyleSet : CtrlAction
    {
        public _CtrlActionGeoStyleSet()
        {

        }
        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                // Any other kind of active form is ignored without logging.
                if(formMap != null)
                {
                    formMap.ShowStyleSetDialog();
                }
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            // Stays false unless at least one unthemed point, line or region layer is found, so an
            // empty selection returns false.
            bool enalbe = false;
            try
            {
                FormMap actif = Application.ActiveForm as FormMap;
                if (actif == null)
                {
                    return false;
                }

                LayersTree myLayersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();

                if (myLayersTree == null)
                {
                    return false;
                }

                // Grid serves as a marker for "no kind chosen yet". A grid layer breaks out of the
                // loop before it could ever set this value.
                DatasetType iCommonTemplateDataType = DatasetType.Grid;
                for (int i = 0; i < myLayersTree.SelectedNodes.Length; i++)
                {
                    // Nodes that are not layer nodes are skipped and do not affect the result.
                    if (myLayersTree.SelectedNodes[i] is LayersTreeNodeLayer)
                    {
                        LayersTreeNodeLayer myLay = myLayersTree.SelectedNodes[i] as LayersTreeNodeLayer;
                        SuperMap.Mapping.Layer layer = myLay.GetData() as SuperMap.Mapping.Layer;
                        // Layers that have a theme are skipped entirely. For example, a themed
                        // region layer plus a plain line layer still enables the command, with the
                        // kind set to Line.
                        if (layer.Theme == null)
                        {
                            // The first point-type layer fixes the kind to Point. Point3D is
                            // grouped with Point here.
                            if (layer.Dataset.Type == DatasetType.Point3D || layer.Dataset.Type == DatasetType.Point)
                            {
                                if (iCommonTemplateDataType == DatasetType.Grid)
                                {
                                    iCommonTemplateDataType = DatasetType.Point;
                                    enalbe = true;
                                }
                            }

                            if (layer.Dataset.Type == DatasetType.Region3D || layer.Dataset.Type == DatasetType.Region)
                            {
                                if (iCommonTemplateDataType == DatasetType.Grid)
                                {
                                    iCommonTemplateDataType = DatasetType.Region;
                                    enalbe = true;
                                }
                            }

                            // LineM, network and 3D line datasets all count as the Line kind.
                            if (layer.Dataset.Type == DatasetType.Line ||
                                layer.Dataset.Type == DatasetType.LineM ||
                                layer.Dataset.Type == DatasetType.Network ||
                                layer.Dataset.Type == DatasetType.Network3D ||
                                layer.Dataset.Type == DatasetType.Line3D)
                            {
                                if (iCommonTemplateDataType == DatasetType.Grid)
                                {
                                    iCommonTemplateDataType = DatasetType.Line;
                                    enalbe = true;
                                }
                            }

                            // Any grid or image layer disables the command at once, even if
                            // matching layers came before it.
                            if (layer.Dataset.Type == DatasetType.Grid || layer.Dataset.Type == DatasetType.Image)
                            {
                                enalbe = false;
                                break;
                            }

                            // Once a kind is set, each layer must belong to it. For example, Point
                            // followed by Line gives Point first; the Line layer then fails the
                            // Point check and the method returns false. A dataset type outside all
                            // three groups also fails this check once a kind is set. Before a kind
                            // is set, such a layer changes nothing.
                            if (iCommonTemplateDataType != DatasetType.Grid)
                            {
                                if (iCommonTemplateDataType == DatasetType.Point)
                                {
                                    if ((layer.Dataset.Type != DatasetType.Point3D && layer.Dataset.Type != DatasetType.Point))
                                    {
                                        enalbe = false;
                                        break;
                                    }
                                }
                                else if (iCommonTemplateDataType == DatasetType.Line)
                                {
                                    if (layer.Dataset.Type != DatasetType.Line && layer.Dataset.Type != DatasetType.LineM
                                        && layer.Dataset.Type != DatasetType.Network && layer.Dataset.Type != DatasetType.Network3D && layer.Dataset.Type != DatasetType.Line3D)
                                    {
                                        enalbe = false;
                                        break;
                                    }
                                }
                                else if (iCommonTemplateDataType == DatasetType.Region)
                                {
                                    if ((layer.Dataset.Type != DatasetType.Region && layer.Dataset.Type != DatasetType.Region3D))
                                    {
                                        enalbe = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch
            {
                // Any error while reading the tree or a layer's dataset, such as a missing
                // dataset, disables the command.
                enalbe = false;
            }
            return enalbe;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
