/*
 * A user control that shows a title and a message in two text blocks. Each constructor calls
 * InitializeComponent first, since the text blocks exist only after it runs. The two-argument
 * constructor then fills both text blocks. The Title and Message properties read and write those
 * same text blocks directly and keep no field of their own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;


namespace PluginsManager
{
    /// <summary>
    /// Interaction logic for InformationControl.xaml
    /// </summary>
    public partial class InformationControl : UserControl
    {
        public InformationControl()
        {
            this.InitializeComponent();
        }

        public InformationControl(string title, string msg)
        {
            this.InitializeComponent();

            m_textTitle.Text = title;
            m_textMessage.Text = msg;
        }

        public string Title
        {
            set
            {
                m_textTitle.Text = value;
            }
            get
            {
                return m_textTitle.Text;
            }
        }

        public string Message
        {
            set
            {
                m_textMessage.Text = value;
            }
            get
            {
                return m_textMessage.Text;
            }
        }
    }
}
