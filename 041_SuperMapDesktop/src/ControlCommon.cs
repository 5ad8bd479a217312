/*
 * Puts the Janus UITab tab control behind small interfaces, so the rest of the desktop code can
 * build and drive tabs without naming Janus types. TabControlFactory creates the concrete
 * _TabControl, with a blue Office color scheme and Excel-style tabs, and plain _TabPage instances,
 * and returns them as ITabControl and ITabPage. _TabControl forwards each interface member to its
 * UITab base. Its TabPages getter wraps the base page collection in a fresh _TabPageCollection,
 * which converts between ITabPage and the Janus page type. Most conversions use "as _TabPage", so
 * a page of any other type becomes null on the way in or out.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Janus.Windows.UI.Tab;

namespace SuperMap.Desktop
{
    #region Tab


    /// <summary>
    /// The members mirror ones that UITab already provides, so _TabControl meets most of them by
    /// forwarding to its base class.
    /// </summary>
    public interface ITabControl
    {
        ITabPageCollection TabPages { get; }

        DockStyle Dock { get; set; }

        event MouseEventHandler MouseDoubleClick;

        string Name { get; set; }
        void SuspendLayout();

        ITabPage SelectedTab { get; set; }
        void Refresh();

        void ResumeLayout(bool p);
    }

    public interface ITabPageCollection
    {
        void Insert(int index, ITabPage item);

        ITabPage this[int index] { get; }

        void Add(ITabPage item);

        bool Contains(ITabPage item);

        void Remove(ITabPage item);

        void RemoveAt(int index);

        void Clear();

        IEnumerator GetEnumerator();

        int Count { get; }

        ITabPage this[string key] { get; }
    }

    public interface ITabPage
    {
        string Key { get; set; }

        string Text { get; set; }

        string Name { get; set; }
        Control Parent { get; }

        bool AutoScroll { get; set; }
        void ScrollControlIntoView(Control control);
    }

    internal class TabControlFactory
    {
        /// <summary>
        /// Each call builds a new control with the same fixed appearance, so every tab control made
        /// through the factory looks alike.
        /// </summary>
        public static ITabControl CreateTabControl()
        {
            return
                new _TabControl()
                    {
                        OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Blue,
                        VisualStyle = TabVisualStyle.ExcelCustom,
                    };
        }

        public static ITabPage CreateTabPage(string text)
        {
            return new _TabPage()
            {
                Text = text
            };
        }

        public static ITabPage CreateTabPage()
        {
            return new _TabPage();
        }
    }

    internal class _TabControl : UITab, ITabControl
    {
        public _TabControl()
        {
          // Relays the inherited MouseDoubleClick event, so MouseDClick is raised after each
          // double click on the control.
          this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnMouseDClick);
        }

        public event MouseEventHandler MouseDClick;
        ITabPageCollection ITabControl.TabPages
        {
            // Each access creates a new wrapper, so two reads return different objects over the
            // same Janus collection; compare pages, not collection references.
            get { return new _TabPageCollection(base.TabPages); }
        }

        DockStyle ITabControl.Dock
        {
            get { return Dock; }
            set { Dock = value; }
        }

        string ITabControl.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        void ITabControl.SuspendLayout()
        {
            base.SuspendLayout();
        }

        public ITabPage SelectedTab
        {
            // A selected page that is not a _TabPage is reported as null, and assigning a page of
            // another type passes null to the base.
            get { return base.SelectedTab as _TabPage; }
            set { base.SelectedTab = value as _TabPage; }
        }

        void ITabControl.Refresh()
        {
            base.Refresh();
        }

        void ITabControl.ResumeLayout(bool p)
        {
            base.ResumeLayout(p);
        }

        private void OnMouseDClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.MouseDClick != null)
            {
                this.MouseDClick(sender, e);
            }
        }
        /// <summary>
        /// Inside the class the simple name MouseDoubleClick means the inherited Control event, so
        /// handlers added through ITabControl attach to that event directly and not to MouseDClick.
        /// </summary>
        event MouseEventHandler ITabControl.MouseDoubleClick
        {
            add { MouseDoubleClick+=value; }
            remove { MouseDoubleClick-=value; }
        }
    }


    internal class _TabPage : UITabPage, ITabPage
    {
        string ITabPage.Key
        {
            get { return base.Key; }
            set { base.Key = value; }
        }

        string ITabPage.Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        string ITabPage.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        Control ITabPage.Parent
        {
            get { return base.Parent; }
        }

        bool ITabPage.AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        void ITabPage.ScrollControlIntoView(Control control)
        {
            base.ScrollControlIntoView(control);
        }

        /// <summary>
        /// Paints the visible area white without calling the base background painting. A pen as
        /// wide as the clip rectangle is tall is drawn along that rectangle's outline, centred on
        /// it. For a 100-by-20 clip, the 20-pixel pen spreads 10 pixels inward from the top and
        /// bottom edges, so the whole area is covered.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            System.Drawing.SolidBrush sB = new SolidBrush(Color.White);
            Pen p = new Pen(sB, e.ClipRectangle.Height);
            e.Graphics.DrawRectangle(p, e.ClipRectangle);
        }
    }

    /// <summary>
    /// Holds no state besides the wrapped Janus collection, so several wrappers over one collection
    /// see the same pages.
    /// </summary>
    internal class _TabPageCollection : ITabPageCollection
    {
        private UITabPageCollection m_UITabPages;

        public _TabPageCollection(UITabPageCollection tabPages)
        {
            m_UITabPages = tabPages;
        }

        public void Insert(int index, ITabPage item)
        {
            // An item that is not a _TabPage reaches the Janus collection as null; Add and Remove
            // below work the same way.
            m_UITabPages.Insert(index, item as _TabPage);
        }

        public ITabPage this[int index]
        {
            get { return m_UITabPages[index] as _TabPage; }
        }

        public void Add(ITabPage item)
        {
            m_UITabPages.Add(item as _TabPage);
        }

        public bool Contains(ITabPage item)
        {
            // Unlike the other members, this casts to the base UITabPage, so any Janus page can be
            // found, not only a _TabPage.
            return m_UITabPages.Contains(item as UITabPage);
        }

        public void Remove(ITabPage item)
        {
            m_UITabPages.Remove(item as _TabPage);
        }

        void ITabPageCollection.RemoveAt(int index)
        {
            m_UITabPages.RemoveAt(index);
        }

        public void Clear()
        {
            m_UITabPages.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            // Yields the objects the Janus collection holds, typed as Janus pages; the _TabPage
            // items among them also implement ITabPage.
            return m_UITabPages.GetEnumerator();
        }

        public int Count
        {
            get { return m_UITabPages.Count; }
        }

        public ITabPage this[string key]
        {
            // Goes through the Janus collection's string indexer; a page found there that is not a
            // _TabPage comes back as null.
            get { return m_UITabPages[key] as _TabPage; }
        }
    }
    #endregion
}
