// Stands in for the map server's application server (ISpatialServer): tells the maps it publishes.
using System;
using SuperMap.IS.ServiceInterface;
using SuperMap.IS.Utility;

namespace MapService
{
    internal class SpatialServer : MarshalByRefObject, ISpatialServer
    {
        private readonly string[] maps;

        public SpatialServer(string[] maps, int port)
        {
            this.maps = maps;
            this.ListenerPort = port;
            this.Name = "MapService";
            this.Status = ServerStatus.Started;
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string[] Maps
        {
            get { return this.maps; }
        }

        public string AppCategory { get; set; }

        public int ListenerPort { get; set; }

        public ServerStatus Status { get; set; }

        public bool Initialize(object param)
        {
            return true;
        }

        public bool LoadProfile(string path)
        {
            return false;
        }

        public bool Start()
        {
            this.Status = ServerStatus.Started;
            return true;
        }

        public bool Restore()
        {
            return this.Start();
        }

        public bool Stop()
        {
            this.Status = ServerStatus.Stopped;
            return true;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
