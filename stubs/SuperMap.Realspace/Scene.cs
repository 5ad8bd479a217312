// Stand-in for the engine's SuperMap.Realspace.Scene: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Scene : IDisposable
    {
        public global::SuperMap.Realspace.Camera Camera { get; set; }
        public void Fly(global::SuperMap.Realspace.Camera p0, int p1) { }
        public void EnsureVisible(object p0, int p1) { }
        public void Fly(global::SuperMap.Realspace.Camera p0) { }
        public void EnsureVisible(object p0) { }
        // The stand-in has no renderer: the control's client area is laid plainly over the globe, longitude -180 to 180 from left to right, latitude 90 to -90 from top to bottom, on the ground at 0.
        public global::System.Drawing.Point GlobeToPixel(global::SuperMap.Data.Point3D p0)
        {
            global::System.Drawing.Size size = ViewSize;
            return new global::System.Drawing.Point((int)global::System.Math.Round((p0.X + 180) / 360 * size.Width), (int)global::System.Math.Round((90 - p0.Y) / 180 * size.Height));
        }
        public global::SuperMap.Data.Point3D PixelToGlobe(global::System.Drawing.Point p0)
        {
            global::System.Drawing.Size size = ViewSize;
            return new global::SuperMap.Data.Point3D(-180 + 360.0 * p0.X / size.Width, 90 - 180.0 * p0.Y / size.Height, 0);
        }
        // The size of the control that shows the scene, at least one pixel each way.
        private global::System.Drawing.Size ViewSize
        {
            get
            {
                global::System.Drawing.Size size = SceneControl == null ? global::System.Drawing.Size.Empty : SceneControl.ClientSize;
                return new global::System.Drawing.Size(global::System.Math.Max(1, size.Width), global::System.Math.Max(1, size.Height));
            }
        }
        public TrackingLayer3D TrackingLayer { get; set; } = new TrackingLayer3D();
        public void Refresh() { }
        // Terrain heights come from the engine's terrain: the stand-in's ground lies at 0.
        public double GetAltitude(double longitude, double latitude) { return 0; }
        // The stand-in's ground and fixed height are both at 0, so every mode picks the same point.
        public global::SuperMap.Data.Point3D PixelToGlobe(global::System.Drawing.Point p0, global::SuperMap.Realspace.PixelToGlobeMode p1) { return PixelToGlobe(p0); }
        public GlobalImage GlobalImage { get; } = new GlobalImage();
        public string Name { get; set; }
        private Workspace m_workspace;
        private string m_xml;
        public Workspace Workspace { get { return m_workspace; } set { m_workspace = value; } }

        public Scene()
        {
        }

        public Scene(Workspace workspace)
        {
            m_workspace = workspace;
        }

        // Opens a scene of the workspace by name; its XML is what the workspace holds for it, and its layers those the XML carries.
        public bool Open(string name)
        {
            if (m_workspace == null || m_workspace.Scenes == null || m_workspace.Scenes.IndexOf(name) < 0)
            {
                return false;
            }
            Name = name;
            ReadLayers(m_workspace.Scenes.GetXML(name));
            return true;
        }

        // The namespace of the sml prefix that a scene description's elements carry (sml:Scene, sml:Layers, sml:Terrains), as part 011 reads them.
        private const string SmlNamespace = "http://www.supermap.com/sml";

        public string ToXML()
        {
            string xml;
            if (m_workspace == null && m_xml != null)
            {
                xml = m_xml;
            }
            else
            {
                xml = m_workspace == null || m_workspace.Scenes == null || Name == null ? string.Empty : m_workspace.Scenes.GetXML(Name);
            }
            return WriteLayers(xml);
        }

        // The description under an sml:Scene root with the scene's kind in SceneType, its layers in Layers in their order and its terrain layers in Terrains:
        // each layer's name, kind and data (a dataset layer's as dataset@datasource) in LayerName, LayerType and DataSourceAlias, its class, caption and
        // states and, for a dataset layer, its dataset, datasource and setting kind as attributes.
        private string WriteLayers(string xml)
        {
            global::System.Xml.XmlDocument document = new global::System.Xml.XmlDocument();
            try
            {
                document.LoadXml(xml);
            }
            catch (global::System.Xml.XmlException)
            {
                document = new global::System.Xml.XmlDocument();
            }
            if (document.DocumentElement == null || document.DocumentElement.Name != "sml:Scene")
            {
                document = new global::System.Xml.XmlDocument();
                document.AppendChild(document.CreateElement("sml", "Scene", SmlNamespace));
            }
            global::System.Xml.XmlElement root = document.DocumentElement;
            foreach (string name in new string[] { "sml:SceneType", "sml:Layers", "sml:Terrains" })
            {
                if (root[name] != null)
                {
                    root.RemoveChild(root[name]);
                }
            }
            Append(root, "SceneType", Type.ToString());
            global::System.Xml.XmlElement layers = Append(root, "Layers", null);
            foreach (Layer3D layer in m_layers)
            {
                global::System.Xml.XmlElement element = Append(layers, "Layer", null);
                element.SetAttribute("kind", layer.GetType().Name);
                element.SetAttribute("caption", layer.Caption ?? string.Empty);
                element.SetAttribute("visible", layer.IsVisible.ToString());
                element.SetAttribute("selectable", layer.IsSelectable.ToString());
                element.SetAttribute("editable", layer.IsEditable.ToString());
                string data = layer.DataName;
                Layer3DDataset datasetLayer = layer as Layer3DDataset;
                if (datasetLayer != null && datasetLayer.Dataset != null)
                {
                    element.SetAttribute("dataset", datasetLayer.Dataset.Name ?? string.Empty);
                    element.SetAttribute("datasource", datasetLayer.Dataset.Datasource == null ? string.Empty : datasetLayer.Dataset.Datasource.Alias);
                    data = element.GetAttribute("dataset") + "@" + element.GetAttribute("datasource");
                }
                if (datasetLayer != null && datasetLayer.AdditionalSetting != null)
                {
                    element.SetAttribute("setting", datasetLayer.AdditionalSetting.Type.ToString());
                }
                Append(element, "LayerName", layer.Name ?? string.Empty);
                Append(element, "LayerType", layer.Type.ToString());
                Append(element, "DataSourceAlias", data ?? string.Empty);
            }
            global::System.Xml.XmlElement terrains = Append(root, "Terrains", null);
            foreach (TerrainLayer terrain in m_terrainLayers)
            {
                global::System.Xml.XmlElement element = Append(terrains, "Terrain", null);
                Append(element, "LayerName", terrain.Name ?? string.Empty);
                Append(element, "DataSourceAlias", terrain.DataName ?? string.Empty);
            }
            return document.OuterXml;
        }

        // A new sml element of that name, with the text if any, last under the parent.
        private static global::System.Xml.XmlElement Append(global::System.Xml.XmlElement parent, string name, string text)
        {
            global::System.Xml.XmlElement element = parent.OwnerDocument.CreateElement("sml", name, SmlNamespace);
            if (text != null)
            {
                element.InnerText = text;
            }
            parent.AppendChild(element);
            return element;
        }

        // The layers of a description's Layers element take the place of the scene's, and the terrain layers of its Terrains element those of the scene;
        // a dataset is found in the scene's workspace by its datasource alias and name, any other layer's data is its DataSourceAlias.
        private void ReadLayers(string xml)
        {
            global::System.Xml.XmlDocument document = new global::System.Xml.XmlDocument();
            try
            {
                document.LoadXml(xml);
            }
            catch (global::System.Xml.XmlException)
            {
                return;
            }
            global::System.Xml.XmlElement layers = document.DocumentElement["sml:Layers"];
            if (layers != null)
            {
                m_layers.Clear();
                foreach (global::System.Xml.XmlElement element in layers.GetElementsByTagName("sml:Layer"))
                {
                    global::System.Type kind = typeof(Layer3D).Assembly.GetType("SuperMap.Realspace." + element.GetAttribute("kind"));
                    Layer3D layer = kind != null && typeof(Layer3D).IsAssignableFrom(kind) && kind.GetConstructor(global::System.Type.EmptyTypes) != null ? (Layer3D)global::System.Activator.CreateInstance(kind) : new Layer3D();
                    layer.Type = (Layer3DType)global::System.Enum.Parse(typeof(Layer3DType), element["sml:LayerType"].InnerText);
                    layer.Name = element["sml:LayerName"].InnerText;
                    layer.Caption = element.GetAttribute("caption");
                    layer.IsVisible = bool.Parse(element.GetAttribute("visible"));
                    layer.IsSelectable = bool.Parse(element.GetAttribute("selectable"));
                    layer.IsEditable = bool.Parse(element.GetAttribute("editable"));
                    Layer3DDataset datasetLayer = layer as Layer3DDataset;
                    if (datasetLayer != null)
                    {
                        Datasource datasource = m_workspace == null || m_workspace.Datasources == null ? null : m_workspace.Datasources[element.GetAttribute("datasource")];
                        datasetLayer.Dataset = datasource == null || !element.HasAttribute("dataset") ? null : datasource.Datasets[element.GetAttribute("dataset")];
                        // The kind is read back as a value: its names (Vector, VECTOR ...) stand for one kind.
                        Layer3DSettingType? setting = element.HasAttribute("setting") ? (Layer3DSettingType)global::System.Enum.Parse(typeof(Layer3DSettingType), element.GetAttribute("setting")) : (Layer3DSettingType?)null;
                        datasetLayer.AdditionalSetting = setting == Layer3DSettingType.Vector ? new Layer3DSettingVector { Style = new GeoStyle3D() } : setting == Layer3DSettingType.Image ? new Layer3DSettingImage() : setting == Layer3DSettingType.Grid ? (Layer3DSetting)new Layer3DSettingGrid() : null;
                    }
                    else
                    {
                        layer.DataName = element["sml:DataSourceAlias"].InnerText;
                    }
                    m_layers.Append(layer);
                }
            }
            global::System.Xml.XmlElement terrains = document.DocumentElement["sml:Terrains"];
            if (terrains != null)
            {
                m_terrainLayers.Clear();
                foreach (global::System.Xml.XmlElement element in terrains.GetElementsByTagName("sml:Terrain"))
                {
                    m_terrainLayers.Add(element["sml:DataSourceAlias"].InnerText, false, element["sml:LayerName"].InnerText);
                }
            }
        }

        public void Close()
        {
            Name = null;
        }

        // Loads a scene description; the stand-in keeps the XML, which ToXML gives back, and the layers it carries.
        public bool FromXML(string xml)
        {
            m_xml = xml;
            ReadLayers(xml);
            return true;
        }

        public void Dispose()
        {
            Close();
        }
        private readonly Layer3Ds m_layers = new Layer3Ds();
        private readonly global::System.Windows.Forms.Timer m_timer = new global::System.Windows.Forms.Timer();
        public Layer3Ds Layers { get { return m_layers; } }
        public Rectangle2D Bounds { get; set; }
        public SceneType Type { get; set; }
        public global::System.Windows.Forms.Timer Timer { get { return m_timer; } }
        public global::SuperMap.UI.SceneControl SceneControl { get; set; }
        public event global::SuperMap.UI.FlownEventHandler Flown;
        public void StopFly() { }
        // Drawing the scene needs the engine: the stand-in gives a blank picture of the control's size.
        public global::System.Drawing.Bitmap OutputSceneToBitmap() { return new global::System.Drawing.Bitmap(ViewSize.Width, ViewSize.Height); }
        // The selections of the scene's layers that hold objects.
        public Selection3D[] FindSelection(bool hasObjectsOnly)
        {
            global::System.Collections.Generic.List<Selection3D> selections = new global::System.Collections.Generic.List<Selection3D>();
            foreach (Layer3D layer in m_layers)
            {
                if (!hasObjectsOnly || layer.Selection.Count > 0)
                {
                    selections.Add(layer.Selection);
                }
            }
            return selections.ToArray();
        }
        private readonly FlyManager m_flyManager = new FlyManager();
        private readonly TerrainLayers m_terrainLayers = new TerrainLayers();
        private readonly ScreenLayer3D m_screenLayer = new ScreenLayer3D();
        public event SceneOpenedEventHandler Opened;
        public event SceneClosedEventHandler Closed;
        public FlyManager FlyManager { get { return m_flyManager; } }
        public TerrainLayers TerrainLayers { get { return m_terrainLayers; } }
        public ScreenLayer3D ScreenLayer { get { return m_screenLayer; } }
        public bool IsCrossVisible { get; set; }
        private readonly Underground m_underground = new Underground();
        public Underground Underground { get { return m_underground; } }
        public bool IsModified { get; set; }
        // Flying around a geometry needs the 3D engine: the stand-in's camera is put over the geometry's inner point, and the ratio it flies at is kept.
        public void FlyCircle(Geometry geometry, double speedRatio) { Camera = new Camera(geometry.InnerPoint.X, geometry.InnerPoint.Y, Camera.Altitude); FlyingCircleSpeedRatio = speedRatio; }
        public double FlyingCircleSpeedRatio { get; private set; }
            private readonly Sun m_sun = new Sun();
        private readonly LatLonGrid m_latLonGrid = new LatLonGrid();
        private readonly Atmosphere m_atmosphere = new Atmosphere();
        private readonly Ocean m_ocean = new Ocean();
        private readonly SceneOverlapDisplayedOptions m_overlapDisplayedOptions = new SceneOverlapDisplayedOptions();
        public Sun Sun { get { return m_sun; } }
        public LatLonGrid LatLonGrid { get { return m_latLonGrid; } }
        public Atmosphere Atmosphere { get { return m_atmosphere; } }
        public Ocean Ocean { get { return m_ocean; } }
        public SceneOverlapDisplayedOptions OverlapDisplayedOptions { get { return m_overlapDisplayedOptions; } }
        public PrjCoordSys PrjCoordSys { get; set; }
        public Point3D ReferenceGeodeticPoint { get; set; }
        public Camera FirstPersonCamera { get; set; }
        public double CameraFOV { get; set; }
        public double TerrainExaggeration { get; set; } = 1;
        public bool IsStereoEnabled { get; set; }
        public StereoMode StereoMode { get; set; }
        public ParallaxMode ParallaxMode { get; set; }
        public double StereoEyeAngle { get; set; }
        public double StereoEyeSeparation { get; set; }
        public bool IsOverlapDisplayed { get; set; }
        public bool IsScaleLegendVisible { get; set; }
        // The stand-in draws nothing, so its drawing environment is never wanting.
        public static bool IsEnvironmentValid { get { return true; } }
        public void ViewEntire() { }
        // Opening a scene of a map server needs the server: the stand-in opens none.
        public bool Open(string serverUrl, string sceneName) { return false; }
        // The terrain's height range (part 043's contour and flood analyses): no terrain is loaded, so both read 0.
        public class TerrainInfo { public double MinAltitude { get; set; } public double MaxAltitude { get; set; } }
        public TerrainInfo GetTerrainInfo() { return new TerrainInfo(); }
        public void EnsureVisible(object bounds, ZoomStyle style) { }
        // Rendering the scene to a 2.5D map image needs the engine's renderer: the stand-in writes none.
        public bool Output25DMap(string path, Point3D insertPoint, Rectangle2D bounds, double resolution, double heading, double tilt, double cameraHeight) { return false; }
}
}
