// Stand-in for the engine's SuperMap.Realspace.RouteStops: plain, only the members that callers use.
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Realspace
{
    public class RouteStops : IEnumerable
    {
        private readonly List<RouteStop> m_stops = new List<RouteStop>();

        public int Count { get { return m_stops.Count; } }

        public RouteStop this[int index] { get { return m_stops[index]; } }

        public int Add(RouteStop stop)
        {
            m_stops.Add(stop);
            return m_stops.Count - 1;
        }

        // The position of the first stop of that name; -1 if none.
        public int IndexOf(string name)
        {
            return m_stops.FindIndex(stop => stop.Name == name);
        }

        public IEnumerator GetEnumerator()
        {
            return m_stops.GetEnumerator();
        }
        public void Clear()
        {
            m_stops.Clear();
        }
            public bool Insert(int index, RouteStop stop)
        {
            if (index < 0 || index > m_stops.Count) return false;
            m_stops.Insert(index, stop);
            return true;
        }
        public bool Remove(int index)
        {
            if (index < 0 || index >= m_stops.Count) return false;
            m_stops.RemoveAt(index);
            return true;
        }
        public RouteStop this[string name] { get { return m_stops.Find(stop => stop.Name == name); } }
        public bool Remove(string name) { return Remove(IndexOf(name)); }
        public bool Contains(string name) { return IndexOf(name) >= 0; }
}
}
