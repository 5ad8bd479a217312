/*
 * Exposes only the Visible flag of a start-menu node's XMLStartMenu to the property grid, with the
 * node itself hidden but reachable through IProperty.Node.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class StartMenuProperty : IProperty
    {
        private _StartMenuNode m_startMenuNode;

        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get { return m_startMenuNode; }
        }


        public StartMenuProperty(_StartMenuNode startMenuNode)
        {
            this.m_startMenuNode = startMenuNode;
        }


        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        [_CustomizeDescriptionAttribute("String_Description_Visible")]
        public bool Visible
        {
            get { return this.m_startMenuNode.XMLStartMenu.Visible; }
            // The flag is written straight into the XML object, so the change takes effect with no
            // apply step.
            set { this.m_startMenuNode.XMLStartMenu.Visible = value; }
        }
    }
}
