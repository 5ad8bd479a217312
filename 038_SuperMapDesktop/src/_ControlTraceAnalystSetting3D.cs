/*
 * A WinForms user control that edits trace-analysis settings for a 3D network instance given
 * through CurrentInstace. That property must be set before the control loads, because every setup
 * step reads it. Load fills the label texts, the analyst-type list, the factor-type list and the
 * factor ID box, in that order. Selecting items in the combo boxes raises their change handlers,
 * which copy the chosen values into private fields. Callers read those fields through the
 * read-only properties, since the control only reads the instance's trace parameter and never
 * writes it. Each method catches its own exceptions and sends the stack trace to the application
 * output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class _ControlTraceAnalystSetting3D : UIUserControl
    {
        private bool m_isInitialize;
        /// <summary>
        /// This is the instance whose parameter seeds the controls; the analyst-type handler may
        /// also rewrite its ActiveElements list.
        /// </summary>
        private NetInstance3D m_currentInstace;
        private bool m_isFactorsVisiable;
        /// <summary>
        /// Written only by the factor combo's change handler, so it stays at the enum default until
        /// a selection happens.
        /// </summary>
        private TraceAnalystParameter.FactorType m_factorType;
        /// <summary>
        /// Of these three fields, the analyst combo handler writes only the one that matches the
        /// instance type; the other two keep whatever they held.
        /// </summary>
        private TraceFindPathType m_traceFindPathType;
        private TraceSingleType m_traceSingleType;
        private TraceMultiType m_traceMulti;
        /// <summary>
        /// Mirrors the checkbox. CheckedChanged fires only on a change, so a stored IsLoopsValid of
        /// false leaves the box unchecked and raises no event. The field then keeps its default of
        /// false, which still agrees with the box.
        /// </summary>
        private bool m_isLoopValid;
        /// <summary>
        /// 当前正在编辑的设置面板实例对象
        /// </summary>
        public NetInstance3D CurrentInstace
        {
            get
            {
                return m_currentInstace;
            }
            set
            {
                // Only stores the reference. The controls are filled from it during Load, so
                // setting it after the control has loaded does not refresh them.
                m_currentInstace = value;
            }
        }

        public bool IsFactorsVisiable
        {
            get
            {
                return m_isFactorsVisiable;
            }
            set
            {
                // Shows or hides the ID label and its box together; the getter is the only reader
                // of the stored flag.
                if (value)
                {
                    m_labelFactorID.Visible = true;
                    m_textBoxFactorID.Visible = true;
                }
                else
                {
                    m_labelFactorID.Visible = false;
                    m_textBoxFactorID.Visible = false;
                }
                m_isFactorsVisiable = value;
            }
        }

        /// <summary>
        /// These getters report the last selection events, not the current values in
        /// CurrentInstace's parameter.
        /// </summary>
        public TraceAnalystParameter.FactorType FactorType
        {
            get
            {
                return m_factorType;
            }
        }

        public TraceFindPathType TraceFindPathType
        {
            get
            {
                return m_traceFindPathType;
            }
        }

        public TraceSingleType TraceSingleType
        {
            get
            {
                return m_traceSingleType;
            }
        }

        public TraceMultiType TraceMulti
        {
            get
            {
                return m_traceMulti;
            }
        }

        public bool IsLoopValid
        {
            get
            {
                return m_isLoopValid;
            }
        }
        
        private void InitializeAnalystType()
        {
            try
            {
                // Clearing first keeps a repeated call from stacking duplicate entries.
                m_comboBoxAnalystType.Items.Clear();
                Instance3DType type = m_currentInstace.InstanceType;
                switch (type)
                {
                    case Instance3DType.TraceFindPath:
                        // The first entry always carries TraceFindPath data, and only its caption
                        // depends on the factor type. With Node or Edge the list reads
                        // TraceFindPath, Up, Down at indexes 0 to 2, and the factor handler relies
                        // on TraceFindPath sitting at index 0.
                        if (m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                        {
                            m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                            {
                                Data = TraceFindPathType.TraceFindPath,
                                Name = NetworkAnalystResources.String_TraceFindPathType_TraceFindPath
                            });
                        }
                        else if (m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                        {
                            m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                            {
                                Data = TraceFindPathType.TraceFindPath,
                                Name = NetworkAnalystResources.String_TraceFindPathByEdge
                            });
                        }
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceFindPathType.TraceFindPathUp,
                            Name = NetworkAnalystResources.String_TraceFindPathType_FindPathUp
                        });
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceFindPathType.TraceFindPathDown,
                            Name = NetworkAnalystResources.String_TraceFindPathType_FindPathDown
                        });
                       
                        // Setting SelectedItem raises the analyst handler, which copies the type
                        // into m_traceFindPathType. If the parameter's type matches no entry,
                        // nothing is selected and the field keeps its previous value.
                        foreach (ComboBoxItem item in m_comboBoxAnalystType.Items)
                        {
                            // Data is stored as object, so this cast unboxes it back to the enum
                            // before the comparison.
                            if ((TraceFindPathType)item.Data == m_currentInstace.Parameter.TraceAnalystParameter.TraceFindPathType)
                            {
                                m_comboBoxAnalystType.SelectedItem = item;
                                break;
                            }
                        }
                        break;
                    case Instance3DType.TraceSingle:
                        // The single-source list has four fixed entries that do not depend on the
                        // factor type.
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceSingleType.TraceSingleUp,
                            Name = NetworkAnalystResources.String_TraceSingleType_TraceSingleUp
                        });
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceSingleType.TraceSingleDown,
                            Name = NetworkAnalystResources.String_TraceSingleType_TraceSingleDown
                        });
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceSingleType.TraceSingleFindSource,
                            Name = NetworkAnalystResources.String_TraceSingleType_TraceSingleFindSource
                        });
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceSingleType.TraceSingleFindSink,
                            Name = NetworkAnalystResources.String_TraceSingleType_TraceSingleFindSink
                        });
                        foreach (ComboBoxItem item in m_comboBoxAnalystType.Items)
                        {
                            if ((TraceSingleType)item.Data == m_currentInstace.Parameter.TraceAnalystParameter.TraceSingleType)
                            {
                                m_comboBoxAnalystType.SelectedItem = item;
                                break;
                            }
                        }
                        break;
                    case Instance3DType.TraceMulti:
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceMultiType.CommonUpStream,
                            Name = NetworkAnalystResources.String_TraceMultiType_CommonUpStream
                        });
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceMultiType.CommonDownStream,
                            Name = NetworkAnalystResources.String_TraceMultiType_CommonDownStrean
                        });
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceMultiType.ConnectedEdges,
                            Name = NetworkAnalystResources.String_TraceMultiType_ConnectedEdges
                        });
                        m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                        {
                            Data = TraceMultiType.UnconnectedEdges,
                            Name = NetworkAnalystResources.String_TraceMultiType_UnconnectedEdges
                        });
                        // The loops entry is appended fifth, at index 4, with a caption chosen by
                        // the factor type, and the factor handler later replaces exactly that
                        // index. If the factor type were neither Node nor Edge, the list would
                        // hold only four entries.
                        if (m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                        {
                            m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                            {
                                Data = TraceMultiType.MultiConnnectedLoops,
                                Name = NetworkAnalystResources.String_TraceMultiType_MultiConnectedLoops
                            });
                        }
                        else if (m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                        {
                            m_comboBoxAnalystType.Items.Add(new ComboBoxItem()
                            {
                                Data = TraceMultiType.MultiConnnectedLoops,
                                Name = NetworkAnalystResources.String_TraceMulti_MultiConnectedLoopsByEdge
                            });
                        }
                        foreach (ComboBoxItem item in m_comboBoxAnalystType.Items)
                        {
                            if ((TraceMultiType)item.Data == m_currentInstace.Parameter.TraceAnalystParameter.TraceMultiType)
                            {
                                m_comboBoxAnalystType.SelectedItem = item;
                                break;
                            }
                        }
                       
                        break;
                    // Any other instance type leaves the list empty.
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged rather than rethrown, so the control still opens, possibly
                // with empty lists.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Appends Node and then Edge without clearing the list, so Load's single call yields
        /// exactly two entries; it then selects the entry that matches the parameter. That
        /// selection raises the factor handler, which overwrites an entry in the analyst list. So
        /// this method must run after InitializeAnalystType has filled that list, or Items[0] or
        /// Items[4] would be out of range and the exception would only be logged.
        /// </summary>
        private void InitializeFactorTyle()
        {
            try
            {
                m_comboBoxFactorType.Items.Add(new ComboBoxItem()
                {
                    Data = TraceAnalystParameter.FactorType.Node,
                    Name = NetworkAnalystResources.String_Node
                });
                m_comboBoxFactorType.Items.Add(new ComboBoxItem()
                {
                    Data = TraceAnalystParameter.FactorType.Edge,
                    Name = NetworkAnalystResources.String_Edge
                });

                foreach (ComboBoxItem item in m_comboBoxFactorType.Items)
                {
                    if ((TraceAnalystParameter.FactorType)item.Data == m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType)
                    {
                        m_comboBoxFactorType.SelectedItem = item;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public _ControlTraceAnalystSetting3D()
        {
            InitializeComponent();
        }

        private void _ControlTraceAnalystSetting3D_Load(object sender, EventArgs e)
        {
            m_isInitialize = true;
            InitializeResource();
            // The analyst list is filled before the factor list for the reason given on
            // InitializeFactorTyle.
            InitializeAnalystType();
            InitializeFactorTyle();
            FillControls();
            m_isInitialize = false;
        }

        /// <summary>
        /// Shows the related ID of the first child of the begin element (BeginStop or BeginEdge),
        /// or -1 when that element has no children. The loop never stops early, so if there are
        /// several begin elements the last one sets the value. If there are none, the box keeps the
        /// designer default of 0.
        /// </summary>
        private void FillControls()
        {
            try
            {
                foreach (NetElement3D element in m_currentInstace.NetElements)
                {
                    if (element.ElementType == Element3DType.BeginStop || element.ElementType == Element3DType.BeginEdge)
                    {
                        if (element.NetElements.Count > 0)
                        {
                            m_textBoxFactorID.Value = element.NetElements[0].RelatedID;
                        }
                        else
                        {
                            m_textBoxFactorID.Value = -1;
                        }
                    }
                }
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化控件的显示文本
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.m_labelFactorType.Text = NetworkAnalystResources.String_Label_FactorType;
                // Only TraceFindPath and TraceSingle get their own ID caption; TraceMulti and
                // other types keep the designer text.
                switch (m_currentInstace.InstanceType)
                {
                    case Instance3DType.TraceFindPath:
                        m_labelFactorID.Text = NetworkAnalystResources.String_Label_BeginID;
                        break;
                    case Instance3DType.TraceSingle:
                        m_labelFactorID.Text = NetworkAnalystResources.String_Label_FactorID;
                        break;
                }
                
                this.m_labelAnalystType.Text = NetworkAnalystResources.String_Label_AnalystType;

                m_checkBoxDirectionValid.Text = NetworkAnalystResources.String_IsLoopsValid;
                // Assigning Checked raises CheckedChanged only when the value actually changes,
                // which is how a stored true reaches m_isLoopValid.
                m_checkBoxDirectionValid.Checked = m_currentInstace.Parameter.TraceAnalystParameter.IsLoopsValid;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Records the chosen factor type and swaps the caption of the one analyst entry whose text
        /// depends on it, keeping the same Data so the meaning of the selection is unchanged. For
        /// example, switching to Edge on a TraceFindPath instance replaces entry 0 with the by-edge
        /// caption. TraceSingle has no factor-dependent entry and is left alone.
        /// </summary>
        private void m_comboBoxFactorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If nothing is selected, the as-cast yields null and the resulting exception is
                // caught and logged below.
                m_factorType = (TraceAnalystParameter.FactorType)((m_comboBoxFactorType.SelectedItem as ComboBoxItem).Data);
                if (m_currentInstace.InstanceType == Instance3DType.TraceFindPath)
                {
                    switch (m_factorType)
                    {
                        case TraceAnalystParameter.FactorType.Node:
                            m_comboBoxAnalystType.Items[0] = new ComboBoxItem()
                            {
                                Data = TraceFindPathType.TraceFindPath,
                                Name = NetworkAnalystResources.String_TraceFindPathType_TraceFindPath
                            };
                            break;
                        case TraceAnalystParameter.FactorType.Edge:
                            m_comboBoxAnalystType.Items[0] = new ComboBoxItem()
                            {
                                Data = TraceFindPathType.TraceFindPath,
                                Name = NetworkAnalystResources.String_TraceFindPathByEdge
                            };
                            break;
                        default:
                            break;
                    }
                }
                else if (m_currentInstace.InstanceType == Instance3DType.TraceMulti)
                {
                    switch (m_factorType)
                    {
                        case TraceAnalystParameter.FactorType.Node:
                            m_comboBoxAnalystType.Items[4] = new ComboBoxItem()
                            {
                                Data = TraceMultiType.MultiConnnectedLoops,
                                Name = NetworkAnalystResources.String_TraceMultiType_MultiConnectedLoops
                            };
                            break;
                        case TraceAnalystParameter.FactorType.Edge:
                            m_comboBoxAnalystType.Items[4] = new ComboBoxItem()
                            {
                                Data = TraceMultiType.MultiConnnectedLoops,
                                Name = NetworkAnalystResources.String_TraceMulti_MultiConnectedLoopsByEdge
                            };
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Stores the new selection in the field that matches the instance type; default types
        /// change nothing.
        /// </summary>
        private void m_comboBoxAnalystType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (m_currentInstace.InstanceType)
                {
                    case Instance3DType.TraceFindPath:
                        {
                            m_traceFindPathType = (TraceFindPathType)(m_comboBoxAnalystType.SelectedItem as ComboBoxItem).Data;
                            // For Up or Down tracing, the begin element becomes the only active
                            // element; plain TraceFindPath leaves ActiveElements as they were. The
                            // list is cleared inside the loop, so with several begin elements only
                            // the last stays active.
                            if (m_traceFindPathType != TraceFindPathType.TraceFindPath)
                            {
                                foreach (NetElement3D element in m_currentInstace.NetElements)
                                {
                                    if (element.ElementType == Element3DType.BeginStop || element.ElementType == Element3DType.BeginEdge)
                                    {
                                        m_currentInstace.ActiveElements.Clear();
                                        m_currentInstace.ActiveElements.Add(element);
                                    }
                                }
                            }
                            break;
                        }
                    case Instance3DType.TraceSingle:
                        m_traceSingleType = (TraceSingleType)((m_comboBoxAnalystType.SelectedItem as ComboBoxItem).Data);
                        break;
                    case Instance3DType.TraceMulti:
                        m_traceMulti = (TraceMultiType)((m_comboBoxAnalystType.SelectedItem as ComboBoxItem).Data);
                        break;
                    default:
                        break;
                }
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        private void m_checkBoxDirectionValid_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps IsLoopValid in step with the box each time the user toggles it.
            m_isLoopValid = m_checkBoxDirectionValid.Checked;
        }
    }
}
