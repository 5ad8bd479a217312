// Stand-in for the engine's SuperMap.Data.GeoParticle: plain, only the members that callers use.
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace SuperMap.Data
{
    public class GeoParticle : Geometry3D
    {
        private readonly ParticleSystems m_particleSystems = new ParticleSystems();

        // A point effect stands at the point, with one particle system of one emitter.
        public GeoParticle(ParticleType type, GeoPoint3D point)
        {
            Position = new Point3D(point.X, point.Y, point.Z);
            m_particleSystems.Add(new ParticleSystem());
        }

        // The particle system stands over the middle of the region's first outline.
        public GeoParticle(ParticleType type, GeoRegion region)
        {
            Point2Ds points = region.PartCount > 0 ? region[0] : new Point2Ds();
            double x = 0, y = 0;
            for (int i = 0; i < points.Count; i++) { x += points[i].X; y += points[i].Y; }
            Position = points.Count == 0 ? new Point3D() : new Point3D(x / points.Count, y / points.Count, 0);
        }

        public GeoParticle(ParticleType type, GeoRegion3D region)
        {
            Point3Ds points = region.PartCount > 0 ? region[0] : new Point3Ds();
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < points.Count; i++) { x += points[i].X; y += points[i].Y; z += points[i].Z; }
            Position = points.Count == 0 ? new Point3D() : new Point3D(x / points.Count, y / points.Count, z / points.Count);
        }

        public ParticleSystems ParticleSystems { get { return m_particleSystems; } }

        // A copy with copies of the particle systems, so that editing the copy leaves this one as it is.
        public override Geometry Clone()
        {
            GeoParticle clone = (GeoParticle)MemberwiseClone();
            typeof(GeoParticle).GetField("m_particleSystems", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(clone, new ParticleSystems());
            foreach (ParticleSystem system in m_particleSystems) { clone.m_particleSystems.Add(new ParticleSystem(system)); }
            return clone;
        }

        // The particle systems, their influences and emitters as XML: one attribute a settable property.
        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GeoParticle");
            doc.AppendChild(root);
            foreach (ParticleSystem system in m_particleSystems)
            {
                XmlElement systemElement = Write(root, "ParticleSystem", system);
                Write(systemElement, "ParticleInfluence", system.ParticleInfluence);
                for (int i = 0; i < system.EmittersCount; i++) { Write(systemElement, "ParticleEmitter", system.GetEmitter(i)); }
            }
            return doc.OuterXml;
        }

        // Replaces the particle systems with those of a file that ToXML wrote; false when it holds none.
        public bool FromXML(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNodeList systems = doc.SelectNodes("/GeoParticle/ParticleSystem");
            if (systems.Count == 0) { return false; }
            m_particleSystems.Clear();
            foreach (XmlElement systemElement in systems)
            {
                ParticleSystem system = new ParticleSystem();
                system.RemoveAllEmitter();
                Read(systemElement, system);
                foreach (XmlElement child in systemElement.ChildNodes)
                {
                    if (child.Name == "ParticleInfluence") { Read(child, system.ParticleInfluence); }
                    else { ParticleEmitter emitter = new ParticleEmitter(); Read(child, emitter); system.AddEmitter(emitter); }
                }
                m_particleSystems.Add(system);
            }
            return true;
        }

        private static XmlElement Write(XmlElement parent, string name, object value)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(element);
            foreach (PropertyInfo p in value.GetType().GetProperties())
            {
                object v = p.CanWrite ? p.GetValue(value, null) : null;
                if (v is Point3D) { Point3D point = (Point3D)v; v = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", point.X, point.Y, point.Z); }
                else if (v is Color) { v = ((Color)v).ToArgb(); }
                if (v != null) { element.SetAttribute(p.Name, Convert.ToString(v, CultureInfo.InvariantCulture)); }
            }
            return element;
        }

        private static void Read(XmlElement element, object value)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                PropertyInfo p = value.GetType().GetProperty(attribute.Name);
                if (p == null || !p.CanWrite) { continue; }
                Type t = p.PropertyType;
                object v;
                if (t == typeof(Point3D)) { string[] xyz = attribute.Value.Split(','); v = new Point3D(double.Parse(xyz[0], CultureInfo.InvariantCulture), double.Parse(xyz[1], CultureInfo.InvariantCulture), double.Parse(xyz[2], CultureInfo.InvariantCulture)); }
                else if (t == typeof(Color)) { v = Color.FromArgb(int.Parse(attribute.Value, CultureInfo.InvariantCulture)); }
                else if (t.IsEnum) { v = Enum.Parse(t, attribute.Value); }
                else { v = Convert.ChangeType(attribute.Value, t, CultureInfo.InvariantCulture); }
                p.SetValue(value, v, null);
            }
        }
    }
}
