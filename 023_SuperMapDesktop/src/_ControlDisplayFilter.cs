/*
 * Edits the attribute filter of a 3D dataset layer's display filter and applies it to the scene.
 * Setting Layer3DDataset loads the layer's current filter text into the text box. Pressing Return,
 * or the text box losing focus, writes the text back into DisplayFilter.AttributeFilter, reloads
 * the layer and redraws the active scene. The "..." button opens an SQL expression dialog over the
 * layer's dataset plus any joined datasets, and the join button edits the filter's join items.
 * Layer3DDataset must be set before any handler runs, and errors are written to the application
 * output as stack traces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    internal partial class _ControlDisplayFilter : UIUserControl
    {
        /// <summary>
        /// Layer whose DisplayFilter is read and written; null until the Layer3DDataset property is
        /// set.
        /// </summary>
        private Layer3DDataset m_layer3DDataset;

        /// <summary>
        /// Screen point where a hosting drop-down is reopened after the SQL dialog; it is supplied
        /// from outside through ShowPoint.
        /// </summary>
        private Point m_showPoint; 

        public _ControlDisplayFilter()
        {
            InitializeComponent();
            InitializeResources();
            // Return and focus loss are the only two triggers that commit typed text to the layer.
            m_TextBoxAttributeFilter.KeyUp += new KeyEventHandler(m_TextBoxAttributeFilter_KeyUp);
            m_TextBoxAttributeFilter.LostFocus += new EventHandler(m_TextBoxAttributeFilter_LostFocus);
        }

        private void m_TextBoxAttributeFilter_LostFocus(object sender, EventArgs e)
        {
            try
            {
                Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the designer texts of the label and the join button with localized strings; the
        /// SQL button keeps "...".
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_LabelAttributeFilter.Text = Properties.RealspaceViewResources.String_ControlDisplayFilter_LabelAttributeFilter;
                this.m_ButtonJoinItems.Text = Properties.RealspaceViewResources.String_ControlDisplayFilter_ButtonJoinItems;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        

        private void m_TextBoxAttributeFilter_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Refresh();
            }
        }

        public Layer3DDataset Layer3DDataset
        {
            get
            {
                return this.m_layer3DDataset;
            }
            set
            {
                try
                {
                    m_layer3DDataset = value;
                    // A null value or a layer without a DisplayFilter throws here; the field
                    // already holds the new value, and the text box keeps its old text.
                    m_TextBoxAttributeFilter.Text = m_layer3DDataset.DisplayFilter.AttributeFilter;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        private void m_ButtonSQLDialog_Click(object sender, EventArgs e)
        {
            try
            {
                List<Dataset> dss = new List<Dataset>();
                // The layer's own dataset is always first in the array given to the SQL dialog.
                dss.Add(m_layer3DDataset.Dataset);
                if (m_layer3DDataset.DisplayFilter != null && m_layer3DDataset.DisplayFilter.JoinItems.Count > 0)
                {
                    Datasource ds = m_layer3DDataset.Dataset.Datasource;
                    foreach (JoinItem joinItem in m_layer3DDataset.DisplayFilter.JoinItems)
                    {
                        // Only foreign tables found in the layer's own datasource are offered;
                        // e.g. join items for tables "A" and "B" where only "A" exists give the
                        // dialog two datasets.
                        if (ds.Datasets.Contains(joinItem.ForeignTable))
                        {
                            Dataset foreignDs = ds.Datasets[joinItem.ForeignTable];
                            dss.Add(foreignDs);
                        }
                    }
                }
                SQLExpressionForm sqlExpressionForm = new SQLExpressionForm(dss.ToArray());
                // The dialog starts from the text box, which may hold text not yet applied to the
                // layer.
                sqlExpressionForm.SQLSentence = this.m_TextBoxAttributeFilter.Text;
                Form parent = Application.ActiveApplication.MainForm as Form;
                if (sqlExpressionForm.ShowDialog(parent) == DialogResult.OK)
                {
                    this.m_TextBoxAttributeFilter.Text = sqlExpressionForm.SQLSentence;
                    Refresh();
                }
                // When hosted in a drop-down, it is shown again at ShowPoint and the cursor moved
                // there, whether or not the dialog was accepted.
                if (this.Parent is ToolStripDropDown)
                {
                    (this.Parent as ToolStripDropDown).Show(this.ShowPoint);
                    Cursor.Position = ShowPoint;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
         }
        }


        private void m_ButtonJoinItems_Click(object sender, EventArgs e)
        {
            try
            {
                FormJoinItems formJoin = new FormJoinItems();
                // QueryDataset becomes null when the layer's dataset is not a DatasetVector.
                formJoin.QueryDataset = this.m_layer3DDataset.Dataset as DatasetVector;
                formJoin.Location = Cursor.Position;
                if (this.m_layer3DDataset.DisplayFilter != null)
                {
                    // Without a display filter, the form's JoinItems is left unset.
                    formJoin.JoinItems = this.m_layer3DDataset.DisplayFilter.JoinItems;
                }
                Form parent = Application.ActiveApplication.MainForm as Form;
                if (formJoin.ShowDialog(parent) == DialogResult.OK)
                {
                    if (this.m_layer3DDataset.DisplayFilter == null)
                    {
                        this.m_layer3DDataset.DisplayFilter = new QueryParameter();
                    }
                    // The filter is written only when the form returns a different reference.
                    // Accepting joins does not call Refresh, so the scene changes on the next
                    // filter commit.
                    if (this.m_layer3DDataset.DisplayFilter.JoinItems != formJoin.JoinItems)
                    {
                        this.m_layer3DDataset.DisplayFilter.JoinItems = formJoin.JoinItems;
                    }
                }
                if (this.Parent is ToolStripDropDown)
                {
                    (this.Parent as ToolStripDropDown).Show();
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Within this class, Refresh calls bind to this method rather than Control.Refresh. It
        /// creates a QueryParameter if needed, copies the text box (empty text gives an empty
        /// filter), reloads the layer with UpdateData, then focuses and redraws the active scene.
        /// If the active form is not an IFormScene, the cast yields null and the exception is
        /// logged after the layer was already updated.
        /// </summary>
        private void Refresh()
        {
            try
            {
                if (m_layer3DDataset.DisplayFilter == null)
                {
                    m_layer3DDataset.DisplayFilter = new QueryParameter();
                }
                m_layer3DDataset.DisplayFilter.AttributeFilter = this.m_TextBoxAttributeFilter.Text;
                m_layer3DDataset.UpdateData();
                IFormScene formScene = Application.ActiveForm as IFormScene;
                formScene.SceneControl.Focus();
                formScene.SceneControl.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Set by the code that places this control in a drop-down, before the SQL button is used.
        /// </summary>
        internal Point ShowPoint
        {
            get
            {
                return this.m_showPoint;
            }
            set
            {
                this.m_showPoint = value;
            }
        }
    }
}
