// Stands in for the map server's service pool (IServicePool): names the services it holds and hands out the map service.
using System;
using SuperMap.IS.ServiceInterface;

namespace MapService
{
    internal class ServicePool : MarshalByRefObject, IServicePool
    {
        private readonly MapService mapService;

        public ServicePool(MapService mapService)
        {
            this.mapService = mapService;
        }

        public IService GetServiceObject()
        {
            return this.mapService;
        }

        public IService GetServiceObject(string serviceObjectName)
        {
            return serviceObjectName == "MapService" ? this.mapService : null;
        }

        public string[] ValidateService()
        {
            return new string[] { "MapService", "SpatialServer" };
        }

        public long ActiveServiceObjectCount
        {
            get { return 1; }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
