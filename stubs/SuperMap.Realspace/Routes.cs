// Stand-in for the engine's SuperMap.Realspace.Routes: plain, only the members that callers use.
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    public class Routes : IEnumerable
    {
        private readonly List<Route> m_routes = new List<Route>();

        private Route m_currentRoute;
        // The route set as current, else the last one added; setting it tells the manager.
        public Route CurrentRoute { get { return m_currentRoute ?? (m_routes.Count == 0 ? null : m_routes[m_routes.Count - 1]); } set { m_currentRoute = value; OnChanged(FlyEventType.CurrentRouteChanged); } }

        // The fly manager hears of the routes changed and of the current route set.
        internal event PropertiesChangedEventHandler Changed;
        private void OnChanged(FlyEventType type) { if (Changed != null) { Changed(this, new PropertiesChangedEventArgs(type)); } }

        public int Count { get { return m_routes.Count; } }

        public Route this[int index] { get { return m_routes[index]; } }

        public Route this[string name] { get { return m_routes.Find(r => r.Name == name); } }

        public int Add(Route route)
        {
            m_routes.Add(route);
            OnChanged(FlyEventType.FlyRouteChanged);
            return m_routes.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return m_routes.GetEnumerator();
        }
        public bool Contains(string name) { return m_routes.Exists(r => r.Name == name); }
        public bool Remove(string name) { return Remove(IndexOf(name)); }
            public int CurrentRouteIndex
        {
            get { return m_routes.IndexOf(CurrentRoute); }
            set { CurrentRoute = value >= 0 && value < m_routes.Count ? m_routes[value] : null; }
        }
        public int IndexOf(string name) { return m_routes.FindIndex(r => r.Name == name); }
        public void Clear() { m_routes.Clear(); m_currentRoute = null; OnChanged(FlyEventType.RouteDeleted); OnChanged(FlyEventType.FlyRouteChanged); }
        // Writing and reading route files needs the engine's route format: the stand-in writes and reads none.
        public bool ToFile(string fileName) { return false; }
        public bool FromFile(string fileName) { return false; }
        public bool Remove(int index)
        {
            if (index < 0 || index >= m_routes.Count) return false;
            if (m_currentRoute == m_routes[index]) m_currentRoute = null;
            m_routes.RemoveAt(index);
            OnChanged(FlyEventType.RouteDeleted);
            OnChanged(FlyEventType.FlyRouteChanged);
            return true;
        }
}
}
