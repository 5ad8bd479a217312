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
        public global::System.Drawing.Point GlobeToPixel(global::SuperMap.Data.Point3D p0) { return default; }
        public global::SuperMap.Data.Point3D PixelToGlobe(global::System.Drawing.Point p0) { return default; }
        public TrackingLayer3D TrackingLayer { get; set; }
        public void Refresh() { }
        // Terrain heights come from the engine's terrain: the stand-in's ground lies at 0.
        public double GetAltitude(double longitude, double latitude) { return 0; }
        public global::SuperMap.Data.Point3D PixelToGlobe(global::System.Drawing.Point p0, global::SuperMap.Realspace.PixelToGlobeMode p1) { return default; }
        public GlobalImage GlobalImage { get; set; }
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

        // Opens a scene of the workspace by name; its XML is what the workspace holds for it.
        public bool Open(string name)
        {
            if (m_workspace == null || m_workspace.Scenes == null || m_workspace.Scenes.IndexOf(name) < 0)
            {
                return false;
            }
            Name = name;
            return true;
        }

        public string ToXML()
        {
            if (m_workspace == null && m_xml != null)
            {
                return m_xml;
            }
            return m_workspace == null || m_workspace.Scenes == null || Name == null ? string.Empty : m_workspace.Scenes.GetXML(Name);
        }

        public void Close()
        {
            Name = null;
        }

        // Loads a scene description; the stand-in keeps the XML, which ToXML gives back.
        public bool FromXML(string xml)
        {
            m_xml = xml;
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
        // Drawing the scene needs the engine: the stand-in gives no picture.
        public global::System.Drawing.Bitmap OutputSceneToBitmap() { return null; }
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
        // Writing a scene's description needs the 3D engine: the stand-in writes none.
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
