// Stand-in for the engine's SuperMap.Realspace.Routes: the fly manager's routes by name, holding what is added.
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    public class Routes
    {
        private readonly List<Route> m_routes = new List<Route>();
        public Route CurrentRoute { get { return m_routes.Count == 0 ? null : m_routes[m_routes.Count - 1]; } }
        public int Add(Route route) { m_routes.Add(route); return m_routes.Count - 1; }
        public bool Contains(string name) { return m_routes.Exists(r => r.Name == name); }
        public bool Remove(string name) { return m_routes.RemoveAll(r => r.Name == name) > 0; }
    }
}
