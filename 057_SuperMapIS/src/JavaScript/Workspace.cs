/*
 * Converts a workspace description, with its path, datasources, map names and custom information,
 * between the Utility-namespace Workspace and this public-field form. Collections become arrays on
 * this side and lists on the Utility side. Each datasource is passed through Datasource's
 * converters, while map names are copied as they are.
 */
using System.Web;
using System.Collections.Generic;
using System.IO;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    public class Workspace
    {
        public string path;
        public Datasource[] datasources;
        public string[] maps;
        public string customInfo;

        public static Workspace ConvertFrom(SuperMap.IS.Utility.Workspace wsR)
        {
            if (wsR == null) return null;
            Workspace wsJ = new Workspace();
            wsJ.path = wsR.Path;
            // Only a non-empty datasource collection produces an array; an empty one leaves
            // datasources null, the same as a missing one.
            if (wsR.Datasources != null && wsR.Datasources.Count > 0)
            {
                wsJ.datasources = new Datasource[wsR.Datasources.Count];
                int i = 0;
                foreach (SuperMap.IS.Utility.Datasource ds in wsR.Datasources)
                {
                    // Each entry goes through Datasource.ConvertFrom, filling the array in the
                    // collection's enumeration order with a manual counter.
                    wsJ.datasources[i] = Datasource.ConvertFrom(ds);
                    ++i;
                }
            }
            if (wsR.Maps != null && wsR.Maps.Count > 0)
            {
                wsJ.maps = new string[wsR.Maps.Count];
                int i = 0;
                foreach (string map in wsR.Maps)
                {
                    wsJ.maps[i] = map;
                    ++i;
                }
            }
            wsJ.customInfo = wsR.CustomInfo;
            return wsJ;
        }

        public static SuperMap.IS.Utility.Workspace ConvertTo(Workspace wsJ)
        {
            if (wsJ == null) return null;
            SuperMap.IS.Utility.Workspace wsR = new SuperMap.IS.Utility.Workspace();
            wsR.Path = wsJ.path;
            // Mirrors ConvertFrom: an empty array leaves the Utility list unset, so empty and
            // missing collections are treated alike in both directions.
            if (wsJ.datasources != null && wsJ.datasources.Length > 0)
            {
                wsR.Datasources = new List<SuperMap.IS.Utility.Datasource>();
                foreach (Datasource wsJ_ds in wsJ.datasources)
                {
                    SuperMap.IS.Utility.Datasource wsR_ds = Datasource.ConvertTo(wsJ_ds);
                    wsR.Datasources.Add(wsR_ds);
                }
            }
            if (wsJ.maps != null && wsJ.maps.Length > 0)
            {
                // Map names are strings and are added to the new list in array order, without
                // conversion.
                wsR.Maps = new List<string>();
                foreach (string wsJ_map in wsJ.maps)
                {
                    wsR.Maps.Add(wsJ_map);
                }
            }
            wsR.CustomInfo = wsJ.customInfo;
            return wsR;
        }
    }
}
