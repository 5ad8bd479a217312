// Stand-in for the engine's SuperMap.Realspace.Routes: plain, only the members that callers use.
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    public class Routes : IEnumerable
    {
        private readonly List<Route> m_routes = new List<Route>();

        public Route CurrentRoute { get; set; }

        public int Count { get { return m_routes.Count; } }

        public Route this[int index] { get { return m_routes[index]; } }

        public int Add(Route route)
        {
            m_routes.Add(route);
            return m_routes.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return m_routes.GetEnumerator();
        }
    }
}
