// Stand-in for the settings that the GIS engine's 3D cache builders (SuperMap.Data.Processing) share: values kept as set.
// Building needs the native engine: Build and BuildWithoutConfigFile write no tile and answer false;
// ComputeOutputScales computes no level, so OutputScales and OutputScaleCaptions stay empty.
namespace SuperMap.Data.Processing
{
    public abstract class CacheBuilder3D
    {
        private double[] m_outputScales = new double[0];
        private System.Collections.Generic.Dictionary<double, string> m_outputScaleCaptions = new System.Collections.Generic.Dictionary<double, string>();

        public string CacheName { get; set; }
        public string OutputFolder { get; set; }
        public string Password { get; set; }
        public StorageType StorageType { get; set; }
        public PrjCoordSysType DynamicPrjCoordSysType { get; set; }
        public event SteppedEventHandler Stepped;

        public double[] OutputScales
        {
            get { return m_outputScales; }
            set { m_outputScales = value ?? new double[0]; }
        }

        public System.Collections.Generic.Dictionary<double, string> OutputScaleCaptions
        {
            get { return m_outputScaleCaptions; }
            set { m_outputScaleCaptions = value ?? new System.Collections.Generic.Dictionary<double, string>(); }
        }

        public void ComputeOutputScales()
        {
            OutputScales = new double[0];
            OutputScaleCaptions.Clear();
        }

        public bool Build()
        {
            return false;
        }

        public bool BuildWithoutConfigFile()
        {
            return false;
        }

        protected void OnStepped(SteppedEventArgs e)
        {
            if (Stepped != null)
            {
                Stepped(this, e);
            }
        }
    }
}
