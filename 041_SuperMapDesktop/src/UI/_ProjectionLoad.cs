/*
 * Keeps one shared XML document of custom coordinate-system definitions and converts between three
 * forms: that document, the PrjCoordSys object model and a flat ProjectionParamsArry record.
 * LoadXmlDocumentTree must run first, because it fills the static m_xmlDoc that every delete,
 * rename, create and save method then works on. The delete and rename methods change only memory
 * until SaveXml or AddProjectionToXml writes the file. The Create methods build nested sml
 * elements from the record. The Get methods turn the record into objects, treating a type code of
 * -1 as user-defined, and the params methods fill the record back from objects. Every method with
 * a body catches all exceptions, so a failure shows up as a null, partial or unchanged result.
 */
using System;
using System.Xml;
using System.IO;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using Environment = System.Environment;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Holds no instance state, so loading another file through any caller replaces the document
    /// all callers edit.
    /// </summary>
    class _ProjectionLoad
    {
        /// <summary>
        /// Stays null until LoadXmlDocumentTree runs. Any method that uses it earlier throws inside
        /// its own try block and changes nothing.
        /// </summary>
        static internal XmlDocument m_xmlDoc = null;//(自定义投影参数维护)

        /// <summary>
        /// 获得xml文件内容
        /// </summary>
        /// <param name="strFileName">xml文件源地址</param>
        static internal XmlDocument LoadXmlDocumentTree(string strFileName)//(自定义投影参数维护)
        {
            // A new document replaces the shared one before anything is read. Even a failed load
            // therefore leaves m_xmlDoc empty rather than holding the previous file.
            m_xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            m_xmlDoc.XmlResolver = null;

            try
            {
                // An empty name selects the default path from GetProjectionFullName. A null name
                // throws here, is caught, and the empty document is returned.
                if (strFileName.Length == 0)
                {
                    strFileName = GetProjectionFullName();
                }
                // On first use the file is seeded: its folder is created if absent, and the
                // embedded Projection resource is written there. The Load below then always reads
                // from disk.
                if (!File.Exists(strFileName))
                {
                    if (!Directory.Exists(Path.GetDirectoryName(strFileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(strFileName));
                    }
                    m_xmlDoc.LoadXml(ControlsResources.Projection);
                    m_xmlDoc.Save(strFileName);
                }

                // Load replaces the document's content, so the seeded copy is reread from the file
                // rather than kept from LoadXml.
                m_xmlDoc.Load(strFileName);
            }
            catch
            { }
            return m_xmlDoc;
        }

        /// <summary>
        /// 根据自己创建默认投影并返回
        /// </summary>
        /// <returns>默认投影XML</returns>
        static internal XmlDocument GetDefaultProjection()
        {
            // Builds a separate document from the embedded resource and overwrites the file at the
            // default path with it, which drops any custom definitions saved there. m_xmlDoc is
            // not touched, so later edits still apply to whatever it held.
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.LoadXml(ControlsResources.Projection);
                xmlDoc.Save(GetProjectionFullName());
            }
            catch
            { }
            return xmlDoc;
        }

        /// <summary>
        /// 获得Projection的绝对路径
        /// </summary>
        /// <returns>绝对路径</returns>
        static internal string GetProjectionFullName()
        {
            // Returned empty if any step below throws.
            string dd = string.Empty;

            try
            {
                string strPath = Environment.CurrentDirectory;//获取应用程序当前路径
                // The relative template path is meant to resolve against the executable's folder
                // rather than the working folder. The current directory is switched to that folder
                // only for the call below and restored afterwards.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;//返回当前执行文件的绝对路径。

                // With a base directory of X:\App\Bin\, the ".." climbs one level and gives
                // X:\App\Templates\Projection\Projection.xml.
                dd = Path.GetFullPath("../Templates/Projection/Projection.xml");

                Environment.CurrentDirectory = strPath;
            }
            catch
            { }
            return dd;
        }

        /// <summary>
        /// 从xml文件删除投影
        /// </summary>
        /// <param name="strCoorSysTag">参数表</param>
        /// <param name="strGroupName">源分组名称</param>
        /// <param name="strCoorSysName">投影名称</param>
        static internal void DeleteProjectionFromXml(string strCoorSysTag, string strGroupName, string strCoorSysName)//(自定义投影参数维护)
        {
            try
            {
                // Captions are compared by exact, case-sensitive text. The group is then checked
                // on the element just before the caption, and a caption with no preceding sibling
                // matches any group. This relies on AddProjectionToXml writing the group caption
                // directly ahead of the coordinate-system caption.
                XmlNodeList captionNodes = m_xmlDoc.GetElementsByTagName(strCoorSysTag);

                for (int i = 0; i < captionNodes.Count; i++)
                {
                    if (captionNodes[i].InnerText.Equals(strCoorSysName))
                    {
                        if (captionNodes[i].PreviousSibling == null || captionNodes[i].PreviousSibling.InnerText.Equals(strGroupName))
                        {
                            // Removes the whole definition element, which is the caption's parent,
                            // from its container. The break stops after the first match, so the
                            // live node list is not walked after it shrinks. The change stays in
                            // memory until SaveXml.
                            captionNodes[i].ParentNode.ParentNode.RemoveChild(captionNodes[i].ParentNode);
                            break;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 修改投影参数
        /// </summary>
        static internal void ProjectionModifiedToXml(string strCoorSysTag, string strGroupName, string strCoorSysName, ProjectionParamsArry paramsArry)//(自定义投影参数维护)
        {
        }

        /// <summary>
        /// 以修改后的分组名称添加投影
        /// </summary>
        /// <param name="strGroupTag">分组节点标签</param>
        /// <param name="strOldName">原名称</param>
        /// <param name="strNewName">新名称</param>
        static internal void ModifiedGroupNameToXml(string strGroupTag, string strOldName, string strNewName)//(自定义投影参数维护)
        {
            try
            {
                // Renames every group caption holding the old text, across all definitions and
                // with no group filter. Nothing is saved here.
                XmlNodeList listCaption = m_xmlDoc.GetElementsByTagName(strGroupTag);

                for (int i = 0; i < listCaption.Count; i++)
                {
                    if (listCaption[i].InnerText.Equals(strOldName))
                    {
                        listCaption[i].InnerText = strNewName;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 以修改后的投影名称添加投影
        /// </summary>
        /// <param name="strCoorSysTag">坐标系标签</param>
        /// <param name="strGroupName">组名称</param>
        /// <param name="strOldName">原名称</param>
        /// <param name="strNewName">新名称</param>
        static internal void ModifiedCoorSysNameToXml(string strCoorSysTag, string strGroupName, string strOldName, string strNewName)//(自定义投影参数维护)
        {

            try
            {
                // Renames only the first caption that matches both the old name and the group,
                // using the same preceding-sibling rule as DeleteProjectionFromXml. The result is
                // not saved.
                XmlNodeList listCoorSys = m_xmlDoc.GetElementsByTagName(strCoorSysTag);

                for (int i = 0; i < listCoorSys.Count; i++)
                {
                    if (listCoorSys[i].InnerText.Equals(strOldName))
                    {
                        if (listCoorSys[i].PreviousSibling == null || listCoorSys[i].PreviousSibling.InnerText.Equals(strGroupName))
                        {
                            listCoorSys[i].InnerText = strNewName;
                            break;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Removes every occurrence of the prefix, so "sml:PJGroupCaption" becomes
        /// "PJGroupCaption". A null tag throws, is caught, and null is returned.
        /// </summary>
        static internal string GetTagName(string strTag)//(自定义投影参数维护)
        {
            string strTagName = strTag;

            try
            {
                strTagName = strTag.Replace("sml:", "");
            }
            catch
            { }
            return strTagName;
        }

        /// <summary>
        /// Strips any prefix and recreates the element with the sml prefix and namespace, so tags
        /// written with or without "sml:" give the same element. The element belongs to m_xmlDoc
        /// but is not inserted until the caller appends it. It is null when m_xmlDoc is missing.
        /// </summary>
        static internal XmlElement GetCreateElement(string strTag)//(自定义投影参数维护)
        {
            XmlElement xmlnode = null;

            try
            {
                xmlnode = m_xmlDoc.CreateElement("sml", GetTagName(strTag), "http://www.supermap.com/sml");
            }
            catch
            { }
            return xmlnode;
        }

        /// <summary>
        /// 添加自定义投影(属性参数等)
        /// </summary>
        /// <param name="strCoorSysDefineTag">坐标系统节点名称</param>
        /// <param name="paramsArry">参数</param>
        /// <param name="strFileName">xml全文件名</param>
        static internal void AddProjectionToXml(string strCoorSysDefineTag, ProjectionParamsArry paramsArry, string strFileName)//(自定义投影参数维护)
        {
            try
            {
                // Only the first container with the given tag receives the new definition. If no
                // container exists, nothing is added, yet the document is still saved below.
                XmlNodeList CoorSysDefines = m_xmlDoc.GetElementsByTagName(strCoorSysDefineTag);
                if (CoorSysDefines.Count > 0)
                {
                    XmlElement root = CoorSysDefines[0] as XmlElement;

                    // The tag must equal one of these two exact strings; any other tag adds
                    // nothing.
                    if (strCoorSysDefineTag.Equals("sml:PJGeoCoordSysDefines"))
                    {
                        #region last增加
                        // The definition is appended to the container first and filled afterwards.
                        // The child order of group caption, caption and then type is what the
                        // preceding-sibling checks in the delete and rename methods depend on.
                        XmlElement xmlPJGeoCoordSysDefine = GetCreateElement("sml:PJGeoCoordSysDefine");
                        root.AppendChild(xmlPJGeoCoordSysDefine);

                        XmlElement xmlPJGeoGroupCaption = GetCreateElement("sml:PJGeoGroupCaption");
                        xmlPJGeoGroupCaption.InnerText = paramsArry.GroupCaption;
                        xmlPJGeoCoordSysDefine.AppendChild(xmlPJGeoGroupCaption);

                        XmlElement xmlPJGeoCoordSysCaption = GetCreateElement("sml:PJGeoCoordSysCaption");
                        xmlPJGeoCoordSysCaption.InnerText = paramsArry.CoorSysCaption;
                        xmlPJGeoCoordSysDefine.AppendChild(xmlPJGeoCoordSysCaption);

                        XmlElement xmlPJGeoCoordSysType = GetCreateElement("sml:PJGeoCoordSysType");
                        xmlPJGeoCoordSysType.InnerText = paramsArry.GeoTypeCode.ToString();
                        xmlPJGeoCoordSysDefine.AppendChild(xmlPJGeoCoordSysType);
                        // A code of -1 marks a user-defined geographic system, so its full datum,
                        // ellipsoid and meridian subtree is written. A predefined system is stored
                        // as its number only.
                        if (paramsArry.GeoTypeCode == -1)
                        {
                            xmlPJGeoCoordSysDefine.AppendChild(CreateGeographicCoorSys(paramsArry));
                        }
                        #endregion
                    }

                    if (strCoorSysDefineTag.Equals("sml:PJCoordSysDefines"))
                    {

                        #region last增加
                        XmlElement xmlPJCoordSysDefine = GetCreateElement("sml:PJCoordSysDefine");
                        root.AppendChild(xmlPJCoordSysDefine);

                        XmlElement xmlPJGroupCaption = GetCreateElement("sml:PJGroupCaption");
                        xmlPJGroupCaption.InnerText = paramsArry.GroupCaption;
                        xmlPJCoordSysDefine.AppendChild(xmlPJGroupCaption);

                        XmlElement xmlPJCoordSysCaption = GetCreateElement("sml:PJCoordSysCaption");
                        xmlPJCoordSysCaption.InnerText = paramsArry.CoorSysCaption;
                        xmlPJCoordSysDefine.AppendChild(xmlPJCoordSysCaption);

                        XmlElement xmlPJCoordSysType = GetCreateElement("sml:PJCoordSysType");
                        xmlPJCoordSysType.InnerText = paramsArry.CoorSysTypeCode.ToString();
                        xmlPJCoordSysDefine.AppendChild(xmlPJCoordSysType);
                        // For a projected system, -1 adds the full CoordinateReferenceSystem
                        // subtree. That subtree itself nests a geographic system, a map projection
                        // and the parameters.
                        if (paramsArry.CoorSysTypeCode == -1)
                        {
                            xmlPJCoordSysDefine.AppendChild(CreateCoordinateReferenceSystem(paramsArry));
                        }
                        #endregion
                    }
                }
                // Writes the whole shared document to the given file, not just the new definition.
                SaveXml(strFileName);
            }
            catch
            { }
        }

        static internal XmlElement CreateCoordinateReferenceSystem(ProjectionParamsArry paramsArry)
        {
            // Children go in this order: Nameset/name, Type, Units, then the geographic system,
            // map projection and parameter subtrees. If a step throws, the element is returned
            // with only the children added so far.
            XmlElement primaryNode = GetCreateElement("sml:CoordinateReferenceSystem");

            try
            {
                #region 取当前xml中子节点
                XmlElement xmlNameset = GetCreateElement("sml:Nameset");
                primaryNode.AppendChild(xmlNameset);

                XmlElement xmlName = GetCreateElement("sml:name");
                xmlName.InnerText = paramsArry.PJTypeName;
                xmlNameset.AppendChild(xmlName);

                XmlElement xmlType = GetCreateElement("sml:Type");
                xmlType.InnerText = paramsArry.CoorSysTypeCode.ToString();
                primaryNode.AppendChild(xmlType);

                XmlElement xmlUnits = GetCreateElement("sml:Units");
                xmlUnits.InnerText = paramsArry.CoorUnit;
                primaryNode.AppendChild(xmlUnits);

                primaryNode.AppendChild(CreateGeographicCoorSys(paramsArry));

                primaryNode.AppendChild(CreateMapProjection(paramsArry));

                primaryNode.AppendChild(CreateParameters(paramsArry));

                #endregion
            }
            catch
            { }
            return primaryNode;
        }
        static internal XmlElement CreateMapProjection(ProjectionParamsArry paramsArry)
        {
            // Holds the projection's name and its numeric type code from the record. The code is
            // written even when it is -1.
            XmlElement primaryNode = GetCreateElement("sml:MapProjection");

            try
            {
                #region 取当前xml中子节点
                XmlElement xmlNameset = GetCreateElement("sml:Nameset");
                primaryNode.AppendChild(xmlNameset);

                XmlElement xmlName = GetCreateElement("sml:name");
                xmlName.InnerText = paramsArry.ProjectionName;
                xmlNameset.AppendChild(xmlName);

                XmlElement xmlType = GetCreateElement("sml:Type");
                xmlType.InnerText = paramsArry.ProjectionTypeCode.ToString();
                primaryNode.AppendChild(xmlType);
                #endregion
            }
            catch
            { }
            return primaryNode;
        }




        static internal XmlElement CreateParameters(ProjectionParamsArry paramsArry)
        {
            XmlElement primaryNode = GetCreateElement("sml:Parameters");

            try
            {
                XmlElement xmlFalseEasting = GetCreateElement("sml:FalseEasting");
                xmlFalseEasting.InnerText = paramsArry.FalseEasting;
                primaryNode.AppendChild(xmlFalseEasting);

                XmlElement xmlFalseNorthing = GetCreateElement("sml:FalseNorthing");
                xmlFalseNorthing.InnerText = paramsArry.FalseNorthing;
                primaryNode.AppendChild(xmlFalseNorthing);

                XmlElement xmlCentralMeridian = GetCreateElement("sml:CentralMeridian");
                xmlCentralMeridian.InnerText = paramsArry.CentralMeridian;
                primaryNode.AppendChild(xmlCentralMeridian);

                XmlElement xmlStandardParallel1 = GetCreateElement("sml:StandardParallel1");
                xmlStandardParallel1.InnerText = paramsArry.StandardParallel1;
                primaryNode.AppendChild(xmlStandardParallel1);

                XmlElement xmlStandardParallel2 = GetCreateElement("sml:StandardParallel2");
                xmlStandardParallel2.InnerText = paramsArry.StandardParallel2;
                primaryNode.AppendChild(xmlStandardParallel2);

                XmlElement xmlScaleFactor = GetCreateElement("sml:ScaleFactor");
                xmlScaleFactor.InnerText = paramsArry.ScaleFactor;
                primaryNode.AppendChild(xmlScaleFactor);

                XmlElement xmlCentralParallel = GetCreateElement("sml:CentralParallel");
                xmlCentralParallel.InnerText = paramsArry.CentralParallel;
                primaryNode.AppendChild(xmlCentralParallel);

                XmlElement xmlAzimuth = GetCreateElement("sml:Azimuth");
                xmlAzimuth.InnerText = paramsArry.Azimuth;
                primaryNode.AppendChild(xmlAzimuth);

                XmlElement xmlFirstPointLongitude = GetCreateElement("sml:FirstPointLongitude");
                xmlFirstPointLongitude.InnerText = paramsArry.FirstPointLongitude;
                primaryNode.AppendChild(xmlFirstPointLongitude);

                XmlElement xmlSecondPointLongitude = GetCreateElement("sml:SecondPointLongitude");
                xmlSecondPointLongitude.InnerText = paramsArry.SecondPointLongitude;
                primaryNode.AppendChild(xmlSecondPointLongitude);

            }
            catch
            { }
            return primaryNode;
        }


        static internal XmlElement CreateGeographicCoorSys(ProjectionParamsArry paramsArry)
        {
            // After the name, type code and units, this nests a datum, which itself holds an
            // ellipsoid, and then a prime meridian. That mirrors the object tree GetGeoCoordSys
            // builds from the same record.
            XmlElement primaryNode = GetCreateElement("sml:GeographicCoordinateSystem");

            try
            {
                #region 取当前xml中子节点
                XmlElement xmlNameset = GetCreateElement("sml:Nameset");
                primaryNode.AppendChild(xmlNameset);

                XmlElement xmlName = GetCreateElement("sml:name");
                xmlName.InnerText = paramsArry.GeoTypeName;
                xmlNameset.AppendChild(xmlName);

                XmlElement xmlType = GetCreateElement("sml:Type");
                xmlType.InnerText = paramsArry.GeoTypeCode.ToString();
                primaryNode.AppendChild(xmlType);

                XmlElement xmlUnits = GetCreateElement("sml:Units");
                xmlUnits.InnerText = paramsArry.GeoUnit;
                primaryNode.AppendChild(xmlUnits);

                primaryNode.AppendChild(CreateHorizonalGeodeticDatum(paramsArry));

                primaryNode.AppendChild(CreatePrimeMeridian(paramsArry));

                #endregion
            }
            catch
            { }
            return primaryNode;
        }

        static internal XmlElement CreatePrimeMeridian(ProjectionParamsArry paramsArry)
        {
            // The outer name comes from PrimeMeridianType, while the inner PrimeMeridian child
            // carries the longitude value as text.
            XmlElement primaryNode = GetCreateElement("sml:PrimeMeridian");

            try
            {
                #region 取当前xml中子节点
                XmlElement xmlNameset = GetCreateElement("sml:Nameset");
                primaryNode.AppendChild(xmlNameset);

                XmlElement xmlName = GetCreateElement("sml:name");
                xmlName.InnerText = paramsArry.PrimeMeridianType;
                xmlNameset.AppendChild(xmlName);

                XmlElement xmlType = GetCreateElement("sml:Type");
                xmlType.InnerText = paramsArry.PrimeMeridianTypeCode.ToString();
                primaryNode.AppendChild(xmlType);

                XmlElement xmlPrimeMeridian = GetCreateElement("sml:PrimeMeridian");
                xmlPrimeMeridian.InnerText = paramsArry.PrimeMeridian;
                primaryNode.AppendChild(xmlPrimeMeridian);

                #endregion
            }
            catch
            { }
            return primaryNode;
        }

        static internal XmlElement CreateHorizonalGeodeticDatum(ProjectionParamsArry paramsArry)
        {
            // Holds the datum's name and code followed by the ellipsoid subtree, in the same
            // nesting order as GeoDatum wraps GeoSpheroid.
            XmlElement primaryNode = GetCreateElement("sml:HorizonalGeodeticDatum");

            try
            {
                #region 取当前xml中子节点
                XmlElement xmlNameset = GetCreateElement("sml:Nameset");
                primaryNode.AppendChild(xmlNameset);

                XmlElement xmlName = GetCreateElement("sml:name");
                xmlName.InnerText = paramsArry.DatumTypeName;
                xmlNameset.AppendChild(xmlName);

                XmlElement xmlType = GetCreateElement("sml:Type");
                xmlType.InnerText = paramsArry.DatumTypeCode.ToString();
                primaryNode.AppendChild(xmlType);

                primaryNode.AppendChild(CreateEllipsoid(paramsArry));

                #endregion
            }
            catch
            { }
            return primaryNode;
        }
        static internal XmlElement CreateEllipsoid(ProjectionParamsArry paramsArry)
        {
            XmlElement xmlNode = GetCreateElement("sml:Ellipsoid");

            try
            {
                #region 取当前xml中子节点
                XmlElement xmlNameset = GetCreateElement("sml:Nameset");
                xmlNode.AppendChild(xmlNameset);

                XmlElement xmlName = GetCreateElement("sml:name");
                xmlName.InnerText = paramsArry.EllipsoidTypeName;
                xmlNameset.AppendChild(xmlName);

                XmlElement xmlType = GetCreateElement("sml:Type");
                xmlType.InnerText = paramsArry.EllipsoidTypeCode.ToString();
                xmlNode.AppendChild(xmlType);

                XmlElement xmlSemiMajorAxis = GetCreateElement("sml:SemiMajorAxis");
                xmlSemiMajorAxis.InnerText = paramsArry.SemiMajorAxis;
                xmlNode.AppendChild(xmlSemiMajorAxis);

                XmlElement xmlInverseFlattening = GetCreateElement("sml:InverseFlattening");
                // The element text is the reciprocal of the record's NverseFlattening, so a stored
                // 0.004 is written as 250. GetGeoCoordSysparams fills that field from
                // GeoSpheroid.Flatten, and GetGeoCoordSys passes it to the spheroid constructor
                // unchanged.
                xmlInverseFlattening.InnerText = (1 / paramsArry.NverseFlattening).ToString();
                xmlNode.AppendChild(xmlInverseFlattening);
                #endregion
            }
            catch
            { }
            return xmlNode;
        }

        /// <summary>
        /// Replaces the named file with m_xmlDoc. Failures such as a bad path or a missing document
        /// are swallowed, so callers cannot tell whether the file changed.
        /// </summary>
        static internal void SaveXml(string strFileName)
        {
            try
            {
                m_xmlDoc.Save(strFileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 得到PrjCoordSys对象
        /// </summary>
        static internal PrjCoordSys GetPrjCoordSys(ProjectionParamsArry paramsArry)
        {
            // Stays null when a predefined code matches no PrjCoordSysType value, or when building
            // throws.
            PrjCoordSys prjCoordSys = null;
            try
            {
                Array allGeoCoordSyss = Enum.GetValues(typeof(PrjCoordSysType));

                if (paramsArry.CoorSysTypeCode != -1)
                {
                    // Every enum value is compared by its integer value, so an unknown code leaves
                    // the result null instead of being cast to an undefined member.
                    for (int index = 0; index < allGeoCoordSyss.Length; index++)
                    {
                        int allGeoCoordSyss_int = Convert.ToInt32(allGeoCoordSyss.GetValue(index));
                        if (allGeoCoordSyss_int == paramsArry.CoorSysTypeCode)
                        {
                            prjCoordSys = new PrjCoordSys((PrjCoordSysType)allGeoCoordSyss.GetValue(index));
                            prjCoordSys.Name = paramsArry.CoorSysCaption;
                            break;
                        }
                    }
                }
                else
                {
                    // For code -1, a user-defined system is assembled from three parts, and each
                    // part resolves its own type codes with the same -1 rule.
                    GeoCoordSys geoCoordSys = GetGeoCoordSys(paramsArry);
                    Projection Projecton = GetProjection(paramsArry);
                    PrjParameter prjParameter = GetPrjParameter(paramsArry);
                    prjCoordSys = new PrjCoordSys(geoCoordSys, Projecton, prjParameter, paramsArry.CoorSysCaption);
                    // The type and name are set after construction so the object reports itself as
                    // user-defined under the record's caption.
                    prjCoordSys.Type = PrjCoordSysType.PCS_USER_DEFINED;
                    prjCoordSys.Name = paramsArry.CoorSysCaption;
                    prjCoordSys.CoordUnit = UnitWrap.GetDistanceUnitType(paramsArry.CoorUnit);
                }
            }
            catch { }
            return prjCoordSys;
        }

        /// <summary>
        /// 得到GeoCoordSys对象
        /// </summary>
        static internal GeoCoordSys GetGeoCoordSys(ProjectionParamsArry paramsArry)
        {
            GeoCoordSys geoCoordSys = null;
            try
            {
                Array allGeoCoordSyss = Enum.GetValues(typeof(GeoCoordSysType));

                // A predefined geographic system is always given the earth longitude/latitude
                // reference type. An unmatched code returns null.
                if (paramsArry.GeoTypeCode != -1)
                {
                    for (int index = 0; index < allGeoCoordSyss.Length; index++)
                    {
                        int allGeoCoordSyss_int = Convert.ToInt32(allGeoCoordSyss.GetValue(index));
                        if (allGeoCoordSyss_int == paramsArry.GeoTypeCode)
                        {
                            geoCoordSys = new GeoCoordSys((GeoCoordSysType)allGeoCoordSyss.GetValue(index), GeoSpatialRefType.SpatialRefEarthLongitudeLatitude);
                            break;
                        }
                    }
                }
                else
                {
                    // This default system is built only to supply a default datum and prime
                    // meridian as fallbacks. It is replaced by the system constructed at the end.
                    geoCoordSys = new GeoCoordSys();
                    GeoDatum geoDatum = geoCoordSys.GeoDatum;

                    //投影系统大地参考系
                    Array AllGeoDatums = Enum.GetValues(typeof(GeoDatumType));
                    // Datum resolution cascades. A known datum code picks a predefined datum, or
                    // keeps the default if no value matches. A code of -1 falls through to the
                    // spheroid, which is either predefined by code or built from the axis and
                    // flattening.
                    if (paramsArry.DatumTypeCode != -1)
                    {
                        for (int index = 0; index < AllGeoDatums.Length; index++)
                        {
                            int AllGeoDatums_int = Convert.ToInt32(AllGeoDatums.GetValue(index));
                            if (AllGeoDatums_int == paramsArry.DatumTypeCode)
                            {
                                geoDatum = new GeoDatum((GeoDatumType)AllGeoDatums.GetValue(index));
                                break;
                            }
                        }
                    }
                    else
                    {
                        GeoSpheroid geospheroid = geoDatum.GeoSpheroid;
                        Array allPrjSpheroids = Enum.GetValues(typeof(GeoSpheroidType));
                        if (paramsArry.EllipsoidTypeCode != -1)
                        {

                            for (int index = 0; index < allPrjSpheroids.Length; index++)
                            {
                                int allPrjSpheroids_int = Convert.ToInt32(allPrjSpheroids.GetValue(index));
                                if (allPrjSpheroids_int == paramsArry.EllipsoidTypeCode)
                                {
                                    geospheroid = new GeoSpheroid((GeoSpheroidType)allPrjSpheroids.GetValue(index));
                                    break;
                                }
                            }

                        }
                        else//自定义
                        {
                            geospheroid = new GeoSpheroid(Convert.ToDouble(paramsArry.SemiMajorAxis), Convert.ToDouble(paramsArry.NverseFlattening), paramsArry.EllipsoidTypeName);
                            geospheroid.Type = GeoSpheroidType.SPHEROID_USER_DEFINED;
                            geospheroid.Name = paramsArry.EllipsoidTypeName;
                        }
                        // The custom datum wraps whichever spheroid was chosen and is marked
                        // user-defined under the record's datum name.
                        geoDatum = new GeoDatum(geospheroid, paramsArry.DatumTypeName);
                        geoDatum.Type = GeoDatumType.DATUM_USER_DEFINED;
                        geoDatum.Name = paramsArry.DatumTypeName;
                    }
                    GeoPrimeMeridian primegeoPrimeMeridian = geoCoordSys.GeoPrimeMeridian;
                    Array allPrimeMeridians = Enum.GetValues(typeof(GeoPrimeMeridianType));
                    // A code of -1 builds the meridian from the PrimeMeridian longitude text and
                    // the PrimeMeridianType name. An unmatched code keeps the default meridian.
                    if (paramsArry.PrimeMeridianTypeCode != -1)
                    {
                        for (int index = 0; index < allPrimeMeridians.Length; index++)
                        {
                            int allPrimeMeridians_int = Convert.ToInt32(allPrimeMeridians.GetValue(index));
                            if (allPrimeMeridians_int == paramsArry.PrimeMeridianTypeCode)
                            {
                                primegeoPrimeMeridian = new GeoPrimeMeridian((GeoPrimeMeridianType)allPrimeMeridians.GetValue(index));
                                break;
                            }
                        }
                    }
                    else//自定义
                    {
                        primegeoPrimeMeridian = new GeoPrimeMeridian(Convert.ToDouble(paramsArry.PrimeMeridian), paramsArry.PrimeMeridianType);
                        primegeoPrimeMeridian.Type = GeoPrimeMeridianType.PRIMEMERIDIAN_USER_DEFINED;
                    }
                    // Combines the chosen datum and meridian with the record's unit, which
                    // UnitWrap converts from its string form.
                    geoCoordSys = new GeoCoordSys(geoDatum, primegeoPrimeMeridian, GeoSpatialRefType.SpatialRefEarthLongitudeLatitude, UnitWrap.GetDistanceUnitType(paramsArry.GeoUnit), paramsArry.GeoTypeName);
                    geoCoordSys.Name = paramsArry.GeoTypeName;
                }
            }
            catch { }
            return geoCoordSys;
        }

        /// <summary>
        /// 得到Projection对象
        /// </summary>
        static internal Projection GetProjection(ProjectionParamsArry paramsArry)
        {
            // Null is returned when a non-negative code matches no ProjectionType value. A code of
            // -1 gives a default Projection.
            Projection projection = null;

            try
            {
                //投影方式
                Array allProjections = Enum.GetValues(typeof(ProjectionType));
                if (paramsArry.ProjectionTypeCode != -1)
                {
                    for (int index = 0; index < allProjections.Length; index++)
                    {
                        int allProjections_int = Convert.ToInt32(allProjections.GetValue(index));
                        if (allProjections_int == paramsArry.ProjectionTypeCode)
                        {
                            projection = new Projection((ProjectionType)allProjections.GetValue(index));
                            break;
                        }
                    }
                }
                else
                {
                    projection = new Projection();
                }
            }
            catch { }
            return projection;
        }

        /// <summary>
        /// 得到PrjParameter对象
        /// </summary>
        static internal PrjParameter GetPrjParameter(ProjectionParamsArry paramsArry)
        {
            // The fields parse in this order, and a failure stops the rest. For example, if
            // ScaleFactor is empty, the four fields before it are set and ScaleFactor through
            // Azimuth keep their defaults. A null string converts to 0.
            PrjParameter prjParameter = new PrjParameter();
            try
            {
                prjParameter.CentralMeridian = Convert.ToDouble(paramsArry.CentralMeridian);
                prjParameter.CentralParallel = Convert.ToDouble(paramsArry.CentralParallel);
                prjParameter.FalseEasting = Convert.ToDouble(paramsArry.FalseEasting);
                prjParameter.FalseNorthing = Convert.ToDouble(paramsArry.FalseNorthing);
                prjParameter.ScaleFactor = Convert.ToDouble(paramsArry.ScaleFactor);
                prjParameter.StandardParallel1 = Convert.ToDouble(paramsArry.StandardParallel1);
                prjParameter.StandardParallel2 = Convert.ToDouble(paramsArry.StandardParallel2);
                prjParameter.FirstPointLongitude = Convert.ToDouble(paramsArry.FirstPointLongitude);
                prjParameter.SecondPointLongitude = Convert.ToDouble(paramsArry.SecondPointLongitude);
                prjParameter.Azimuth = Convert.ToDouble(paramsArry.Azimuth);
            }
            catch { }
            return prjParameter;
        }
        /// <summary>
        /// 得到地理坐标系参数
        /// </summary>
        /// <param name="geoCoordSys">地理坐标系类对象</param>
        /// <param name="paramArry">传出参数</param>
        static internal void GetGeoCoordSysparams(GeoCoordSys geoCoordSys, ProjectionParamsArry paramArry)
        {
            try
            {
                // Enum types are stored as their integer codes, the same codes GetGeoCoordSys
                // matches against. Numbers become strings in current-culture format. An exception
                // partway leaves the earlier fields filled and the later ones unchanged.
                paramArry.GeoTypeName = geoCoordSys.Name;
                paramArry.GeoTypeCode = (int)geoCoordSys.Type;

                paramArry.DatumTypeName = geoCoordSys.GeoDatum.Name;
                paramArry.DatumTypeCode = (int)geoCoordSys.GeoDatum.Type;

                paramArry.EllipsoidTypeName = geoCoordSys.GeoDatum.GeoSpheroid.Name;
                paramArry.EllipsoidTypeCode = (int)geoCoordSys.GeoDatum.GeoSpheroid.Type;
                paramArry.SemiMajorAxis = geoCoordSys.GeoDatum.GeoSpheroid.Axis.ToString();
                // The raw Flatten value goes into NverseFlattening, and CreateEllipsoid later
                // writes its reciprocal.
                paramArry.NverseFlattening = geoCoordSys.GeoDatum.GeoSpheroid.Flatten;

                paramArry.PrimeMeridianType = geoCoordSys.GeoPrimeMeridian.Name;
                paramArry.PrimeMeridianTypeCode = (int)geoCoordSys.GeoPrimeMeridian.Type;
                paramArry.PrimeMeridian = geoCoordSys.GeoPrimeMeridian.LongitudeValue.ToString();

                // The unit is stored as its ToString text, which GetGeoCoordSys later passes to
                // UnitWrap.GetDistanceUnitType.
                paramArry.GeoUnit = geoCoordSys.CoordUnit.ToString();
            }
            catch { }
        }
        /// <summary>
        /// 得到PrjCoordSys的相关参数
        /// </summary>
        /// <param name="prjCoordSys">PrjCoorsys类对象</param>
        /// <param name="paramArry">传出项目参数数组</param>
        static internal void GetPrjCoordSysparams(PrjCoordSys prjCoordSys, ProjectionParamsArry paramArry)
        {
            try
            {
                // A null system leaves the record untouched.
                if (prjCoordSys != null)
                {
                    // A geographic-only system takes its caption from the geographic system, and
                    // all projection fields in the record keep their previous values.
                    if (prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        GeoCoordSys geoCoordSys = prjCoordSys.GeoCoordSys;
                        paramArry.CoorSysCaption = geoCoordSys.Name;
                        paramArry.CoorSysTypeCode = (int)prjCoordSys.Type;
                        // Systems read this way are filed under the fixed group "Import".
                        paramArry.GroupCaption = "Import";
                        paramArry.CoorUnit = prjCoordSys.CoordUnit.ToString();
                        GetGeoCoordSysparams(geoCoordSys, paramArry);
                    }
                    else
                    {
                        paramArry.GroupCaption = "Import";
                        paramArry.CoorSysCaption = prjCoordSys.Name;
                        paramArry.CoorSysTypeCode = (int)prjCoordSys.Type;
                        paramArry.CoorUnit = prjCoordSys.CoordUnit.ToString();
                        GetGeoCoordSysparams(prjCoordSys.GeoCoordSys, paramArry);
                        // Projection name, type code and every parameter are copied as strings,
                        // which are the same fields CreateParameters writes and GetPrjParameter
                        // parses.
                        paramArry.ProjectionName = prjCoordSys.Projection.Name;
                        paramArry.ProjectionTypeCode = (int)prjCoordSys.Projection.Type;
                        paramArry.CentralMeridian = prjCoordSys.PrjParameter.CentralMeridian.ToString();
                        paramArry.CentralParallel = prjCoordSys.PrjParameter.CentralParallel.ToString();
                        paramArry.FalseEasting = prjCoordSys.PrjParameter.FalseEasting.ToString();
                        paramArry.FalseNorthing = prjCoordSys.PrjParameter.FalseNorthing.ToString();
                        paramArry.ScaleFactor = prjCoordSys.PrjParameter.ScaleFactor.ToString();
                        paramArry.StandardParallel1 = prjCoordSys.PrjParameter.StandardParallel1.ToString();
                        paramArry.StandardParallel2 = prjCoordSys.PrjParameter.StandardParallel2.ToString();
                        paramArry.FirstPointLongitude = prjCoordSys.PrjParameter.FirstPointLongitude.ToString();
                        paramArry.SecondPointLongitude = prjCoordSys.PrjParameter.SecondPointLongitude.ToString();
                        paramArry.Azimuth = prjCoordSys.PrjParameter.Azimuth.ToString();

                    }
                }
            }
            catch { }
        }
    }
}
