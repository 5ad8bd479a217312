// Stand-in for the engine's SuperMap.Data.Layouts: the layouts that a workspace holds, by name, each with its XML.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class Layouts
    {
        private readonly List<string> m_names = new List<string>();
        private readonly List<string> m_xmls = new List<string>();

        public int Count { get { return m_names.Count; } }
        public string this[int index] { get { return m_names[index]; } }
        public int Add(string name, string xml) { m_names.Add(name); m_xmls.Add(xml); if (Added != null) { Added(this, new LayoutAddedEventArgs(name)); } return m_names.Count - 1; }
        public event LayoutAddedEventHandler Added;
        public string GetXML(string name) { int i = m_names.IndexOf(name); return i < 0 ? string.Empty : m_xmls[i]; }
        public bool Remove(string name) { int i = m_names.IndexOf(name); if (i < 0) { return false; } LayoutRemovingEventArgs e = new LayoutRemovingEventArgs(name); if (Removing != null) { Removing(this, e); } if (e.Cancel) { return false; } m_names.RemoveAt(i); m_xmls.RemoveAt(i); return true; }
        public int IndexOf(string name) { return m_names.IndexOf(name); }
        public void Clear() { m_names.Clear(); m_xmls.Clear(); }
        public event LayoutRemovingEventHandler Removing;
        public event LayoutRenamedEventHandler Renamed;
        public string GetLayoutXML(string name) { return GetXML(name); }
        public bool SetLayoutXML(string name, string xml) { int i = m_names.IndexOf(name); if (i < 0) { return false; } m_xmls[i] = xml; return true; }
        // A name not yet held: the given one, else the given one with the first free number after it.
        public string GetAvailableLayoutName(string name) { string result = name; for (int i = 1; m_names.Contains(result); i++) { result = name + i; } return result; }
        public bool Rename(string oldName, string newName) { int i = m_names.IndexOf(oldName); if (i < 0 || m_names.Contains(newName)) { return false; } m_names[i] = newName; if (Renamed != null) { Renamed(this, new LayoutRenamedEventArgs(oldName, newName)); } return true; }
    }
}
