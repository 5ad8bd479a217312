// Stand-in for the engine's SuperMap.Data.Scenes: the scenes that a workspace holds, by name, each with its XML.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class Scenes
    {
        private readonly List<string> m_names = new List<string>();
        private readonly List<string> m_xmls = new List<string>();

        public int Count { get { return m_names.Count; } }
        public string this[int index] { get { return m_names[index]; } }
        public int Add(string name, string xml) { m_names.Add(name); m_xmls.Add(xml); if (Added != null) { Added(this, new SceneAddedEventArgs(name)); } return m_names.Count - 1; }
        public event SceneAddedEventHandler Added;
        public string GetXML(string name) { int i = m_names.IndexOf(name); return i < 0 ? string.Empty : m_xmls[i]; }
        public event SceneRemovingEventHandler Removing;
        public event SceneRenamedEventHandler Renamed;
        public bool Remove(string name) { int i = m_names.IndexOf(name); if (i < 0) { return false; } if (Removing != null) { Removing(this, new SceneRemovingEventArgs(name)); } m_names.RemoveAt(i); m_xmls.RemoveAt(i); return true; }
        public int IndexOf(string name) { return m_names.IndexOf(name); }
        public string GetSceneXML(string name) { return GetXML(name); }
        public void Clear() { m_names.Clear(); m_xmls.Clear(); }
        public IEnumerator<string> GetEnumerator() { return m_names.GetEnumerator(); }
            public bool SetSceneXML(string name, string xml) { int i = m_names.IndexOf(name); if (i < 0) { return false; } m_xmls[i] = xml; return true; }
        public string GetSceneXML(int index) { return m_xmls[index]; }
        // Renames a held scene to a name not yet taken, and tells the Renamed listeners.
        public bool Rename(string oldName, string newName) { int i = m_names.IndexOf(oldName); if (i < 0 || string.IsNullOrEmpty(newName) || m_names.Contains(newName)) { return false; } m_names[i] = newName; if (Renamed != null) { Renamed(this, new SceneRenamedEventArgs(oldName, newName)); } return true; }
}
}
