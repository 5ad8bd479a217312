// Stand-in for the engine's SuperMap.Realspace.Routes: plain, only the members that callers use.
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    public class Routes : IEnumerable
    {
        private readonly List<Route> m_routes = new List<Route>();

        private Route m_currentRoute;
        // The route set as current, else the last one added.
        public Route CurrentRoute { get { return m_currentRoute ?? (m_routes.Count == 0 ? null : m_routes[m_routes.Count - 1]); } set { m_currentRoute = value; } }

        public int Count { get { return m_routes.Count; } }

        public Route this[int index] { get { return m_routes[index]; } }

        public Route this[string name] { get { return m_routes.Find(r => r.Name == name); } }

        public int Add(Route route)
        {
            m_routes.Add(route);
            return m_routes.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return m_routes.GetEnumerator();
        }
        public bool Contains(string name) { return m_routes.Exists(r => r.Name == name); }
        public bool Remove(string name) { return m_routes.RemoveAll(r => r.Name == name) > 0; }
            public int CurrentRouteIndex
        {
            get { return m_routes.IndexOf(CurrentRoute); }
            set { m_currentRoute = value >= 0 && value < m_routes.Count ? m_routes[value] : null; }
        }
        public int IndexOf(string name) { return m_routes.FindIndex(r => r.Name == name); }
        public void Clear() { m_routes.Clear(); m_currentRoute = null; }
        // Writing and reading route files needs the engine's route format: the stand-in writes and reads none.
        public bool ToFile(string fileName) { return false; }
        public bool FromFile(string fileName) { return false; }
        public bool Remove(int index)
        {
            if (index < 0 || index >= m_routes.Count) return false;
            if (m_currentRoute == m_routes[index]) m_currentRoute = null;
            m_routes.RemoveAt(index);
            return true;
        }
}
}
