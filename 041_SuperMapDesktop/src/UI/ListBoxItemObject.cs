/*
 * Pairs any data object with a display name for list box entries, and ToString returns that name
 * so a ListBox shows it as the item text. Both constructors route through Initialize.
 */
namespace SuperMap.Desktop.UI
{
	using System.Windows.Forms;

    public class ListBoxItemObject
    {
        private object m_data;
        private string m_name;

        public object Data
        {
            get
            {
                return this.m_data;
            }
            set
            {
                this.m_data = value;
            }
        }

        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        /// <summary>
        /// Both Data and Name start as null here.
        /// </summary>
        public ListBoxItemObject()
        {
            this.Initialize(null, null);
        }

        public ListBoxItemObject(object data, string name)
        {
            this.Initialize(data, name);
        }

        /// <summary>
        /// This returns null when no name was given, so the item is then listed without visible
        /// text.
        /// </summary>
        public override string ToString()
        {
            return this.m_name;
        }

        private void Initialize(object data, string name)
        {
            this.m_data = data;
            this.m_name = name;
        }
    }
}
