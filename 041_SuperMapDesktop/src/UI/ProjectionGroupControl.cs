/*
 * Holds one projection setup as plain values, and sorts list view rows by the text of one column.
 * ProjectionParamsArry keeps names and integer type codes for the coordinate system, geographic
 * system, datum, ellipsoid, prime meridian and projection. Most numeric parameters are stored as
 * strings, and only the inverse flattening is a double. Its second constructor copies every field
 * from another instance, and for a null or wrong-typed argument it leaves all defaults in place.
 * ListItemCompare compares one subitem column with String.Compare, swaps the operands for
 * descending order and treats any failing comparison as equal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    //投影参数类
    internal class ProjectionParamsArry
    {
        /// <summary>
        /// Stored as a double, unlike the other numeric parameters below, which stay as text; it
        /// starts at 0.
        /// </summary>
        private double m_strNverseFlattening;
        private string m_strGroupCaption = string.Empty;
        private string m_strCoorSysCaption = string.Empty;
        /// <summary>
        /// Every type code starts at -1 and every name at an empty string, so an unassigned code
        /// reads -1.
        /// </summary>
        private int m_coorSysTypeCode = -1;
        private string m_strPJTypeName = string.Empty;
        private int m_PJTypeCode = -1;
        private string m_strCoorUnit = string.Empty;
        private string m_strGeoTypeName = string.Empty;
        private int m_GeoTypeCode = -1;
        private string m_strGeoUnit = string.Empty;
        private string m_strDatumTypeName = string.Empty;
        private int m_DatumTypeCode = -1;
        private string m_strEllipsoidTypeName = string.Empty;
        private int m_EllipsoidTypeCode = -1;
        /// <summary>
        /// Numeric parameters are held as text exactly as given and are neither parsed nor
        /// range-checked here; their defaults are "0" except for the central meridian and scale
        /// factor below.
        /// </summary>
        private string m_strSemiMajorAxis = "0";
        private string m_strPrimeMeridianType = string.Empty;
        private int m_PrimeMeridianTypeCode = -1;
        private string m_strPrimeMeridian = "0";

        private string m_strProjectionName = string.Empty;
        private int m_projectionTypeCode = -1;
        /// <summary>
        /// Defaults to "-177", unlike the "0" used for the other angle texts.
        /// </summary>
        private string m_strCentralMeridian = "-177";
        private string m_strCentralParallel = "0";
        private string m_strFalseEasting = "0";
        private string m_strFalseNorthing = "0";
        /// <summary>
        /// Defaults to "1" rather than "0".
        /// </summary>
        private string m_strScaleFactor = "1";
        private string m_strStandardParallel1 = "0";
        private string m_strStandardParallel2 = "0";
        private string m_strFirstPointLongitude = "0";
        private string m_strSecondPointLongitude = "0";
        private string m_strAzimuth = "0";


        /// <summary>
        /// Leaves every field at its initializer default.
        /// </summary>
        public ProjectionParamsArry()
        {
        }

        /// <summary>
        /// The as cast yields null for anything other than a ProjectionParamsArry, so the first
        /// property read throws into the empty catch and the result equals a default instance.
        /// </summary>
        public ProjectionParamsArry(Object param)
        {
            try
            {
                ProjectionParamsArry paramsArry = param as ProjectionParamsArry;
                
                // Copies field by field through the public properties; every value is a string, an
                // int or a double, so later edits to either instance do not show in the other.
                this.m_strGroupCaption = paramsArry.GroupCaption;
                this.m_strCoorSysCaption = paramsArry.CoorSysCaption;
                this.m_coorSysTypeCode = paramsArry.CoorSysTypeCode;
                this.m_strPJTypeName = paramsArry.PJTypeName;
                this.m_PJTypeCode = paramsArry.PJTypeCode;
                this.m_strCoorUnit = paramsArry.CoorUnit;
                this.m_strGeoTypeName = paramsArry.GeoTypeName;
                this.m_GeoTypeCode = paramsArry.GeoTypeCode;
                this.m_strGeoUnit = paramsArry.GeoUnit;
                this.m_strDatumTypeName = paramsArry.DatumTypeName;
                this.m_DatumTypeCode = paramsArry.DatumTypeCode;
                this.m_strEllipsoidTypeName = paramsArry.EllipsoidTypeName;
                this.m_EllipsoidTypeCode = paramsArry.EllipsoidTypeCode;
                this.m_strSemiMajorAxis = paramsArry.SemiMajorAxis;
                // The only parameter copied as a double rather than as text.
                this.m_strNverseFlattening = paramsArry.NverseFlattening;
                this.m_strPrimeMeridianType = paramsArry.PrimeMeridianType;
                this.m_PrimeMeridianTypeCode = paramsArry.PrimeMeridianTypeCode;
                this.m_strPrimeMeridian = paramsArry.PrimeMeridian;

                this.m_strProjectionName = paramsArry.ProjectionName;
                this.m_projectionTypeCode = paramsArry.ProjectionTypeCode;
                this.m_strCentralMeridian = paramsArry.CentralMeridian;
                this.m_strCentralParallel = paramsArry.CentralParallel;
                this.m_strFalseEasting = paramsArry.FalseEasting;
                this.m_strFalseNorthing = paramsArry.FalseNorthing;
                this.m_strScaleFactor = paramsArry.ScaleFactor;
                this.m_strStandardParallel1 = paramsArry.StandardParallel1;
                this.m_strStandardParallel2 = paramsArry.StandardParallel2;
                this.m_strFirstPointLongitude = paramsArry.FirstPointLongitude;
                this.m_strSecondPointLongitude = paramsArry.SecondPointLongitude;
                this.m_strAzimuth = paramsArry.Azimuth;
               
            }
            catch
            { }
        }


        /// <summary>
        /// Starts at -1 until set; this class does not keep it in step with ProjectionName.
        /// </summary>
        public int ProjectionTypeCode
        {
            set
            {
                this.m_projectionTypeCode = value;
            }
            get
            {
                return this.m_projectionTypeCode;
            }
        }
        public string ProjectionName
        {
            set
            {
                this.m_strProjectionName = value;
            }
            get
            {
                return this.m_strProjectionName;
            }
        }
        /// <summary>
        /// Codes and their matching captions or names are separate fields, and each setter stores
        /// its value without checking it against the others.
        /// </summary>
        public int CoorSysTypeCode
        {
            set
            {
                this.m_coorSysTypeCode = value;
            }
            get
            {
                return this.m_coorSysTypeCode;
            }
        }
        public int PJTypeCode
        {
            set
            {
                this.m_PJTypeCode = value;
            }
            get
            {
                return this.m_PJTypeCode;
            }
        }
        public int GeoTypeCode
        {
            set
            {
                this.m_GeoTypeCode = value;
            }
            get
            {
                return this.m_GeoTypeCode;
            }
        }
        public int DatumTypeCode
        {
            set
            {
                this.m_DatumTypeCode = value;
            }
            get
            {
                return this.m_DatumTypeCode;
            }
        }
        public int EllipsoidTypeCode
        {
            set
            {
                this.m_EllipsoidTypeCode = value;
            }
            get
            {
                return this.m_EllipsoidTypeCode;
            }
        }
        public int PrimeMeridianTypeCode
        {
            set
            {
                this.m_PrimeMeridianTypeCode = value;
            }
            get
            {
                return this.m_PrimeMeridianTypeCode;
            }
        }
        public string GroupCaption
        {
            set
            {
                this.m_strGroupCaption = value;
            }
            get
            {
                return this.m_strGroupCaption;
            }
        }
        public string CoorSysCaption
        {
            set
            {
                this.m_strCoorSysCaption = value;
            }
            get
            {
                return this.m_strCoorSysCaption;
            }
        }
        public string PJTypeName
        {
            set
            {
                this.m_strPJTypeName = value;
            }
            get
            {
                return this.m_strPJTypeName;
            }
        }
        public string CoorUnit
        {
            set
            {
                this.m_strCoorUnit = value;
            }
            get
            {
                return this.m_strCoorUnit;
            }
        }
        public string GeoTypeName
        {
            set
            {
                this.m_strGeoTypeName = value;
            }
            get
            {
                return this.m_strGeoTypeName;
            }
        }
        public string GeoUnit
        {
            set
            {
                this.m_strGeoUnit = value;
            }
            get
            {
                return this.m_strGeoUnit;
            }
        }
        public string DatumTypeName
        {
            set
            {
                this.m_strDatumTypeName = value;
            }
            get
            {
                return this.m_strDatumTypeName;
            }
        }
        public string EllipsoidTypeName
        {
            set
            {
                this.m_strEllipsoidTypeName = value;
            }
            get
            {
                return this.m_strEllipsoidTypeName;
            }
        }
        /// <summary>
        /// Returned exactly as stored, with no parsing or validation.
        /// </summary>
        public string SemiMajorAxis
        {
            set
            {
                this.m_strSemiMajorAxis = value;
            }
            get
            {
                return this.m_strSemiMajorAxis;
            }
        }
        /// <summary>
        /// A fresh instance reports 0 here.
        /// </summary>
        public double NverseFlattening
        {
            set
            {
                this.m_strNverseFlattening = value;
            }
            get
            {
                return this.m_strNverseFlattening;
            }
        }
        public string PrimeMeridianType
        {
            set
            {
                this.m_strPrimeMeridianType = value;
            }
            get
            {
                return this.m_strPrimeMeridianType;
            }
        }
        public string PrimeMeridian
        {
            set
            {
                this.m_strPrimeMeridian = value;
            }
            get
            {
                return this.m_strPrimeMeridian;
            }
        }
        /// <summary>
        /// Returns "-177" until set.
        /// </summary>
        public string CentralMeridian
        {
            set
            {
                this.m_strCentralMeridian = value;
            }
            get
            {
                return this.m_strCentralMeridian;
            }
        }
        public string CentralParallel
        {
            set
            {
                this.m_strCentralParallel = value;
            }
            get
            {
                return this.m_strCentralParallel;
            }
        }
        public string FalseEasting
        {
            set
            {
                this.m_strFalseEasting = value;
            }
            get
            {
                return this.m_strFalseEasting;
            }
        }
        public string FalseNorthing
        {
            set
            {
                this.m_strFalseNorthing = value;
            }
            get
            {
                return this.m_strFalseNorthing;
            }
        }
        /// <summary>
        /// Returns "1" until set.
        /// </summary>
        public string ScaleFactor
        {
            set
            {
                this.m_strScaleFactor = value;
            }
            get
            {
                return this.m_strScaleFactor;
            }
        }
        public string StandardParallel1
        {
            set
            {
                this.m_strStandardParallel1 = value;
            }
            get
            {
                return this.m_strStandardParallel1;
            }
        }
        public string StandardParallel2
        {
            set
            {
                this.m_strStandardParallel2 = value;
            }
            get
            {
                return this.m_strStandardParallel2;
            }
        }
        public string FirstPointLongitude
        {
            set
            {
                this.m_strFirstPointLongitude = value;
            }
            get
            {
                return this.m_strFirstPointLongitude;
            }
        }
        public string SecondPointLongitude
        {
            set
            {
                this.m_strSecondPointLongitude = value;
            }
            get
            {
                return this.m_strSecondPointLongitude;
            }
        }
        /// <summary>
        /// Like the other parameter texts, returned unparsed, and "0" until set.
        /// </summary>
        public string Azimuth
        {
            set
            {
                this.m_strAzimuth = value;
            }
            get
            {
                return this.m_strAzimuth;
            }
        }

    }

    /// <summary>
    /// Fits List&lt;ListViewItem&gt;.Sort or any other API that takes an
    /// IComparer&lt;ListViewItem&gt;; the order and the column are fixed at construction.
    /// </summary>
    internal class ListItemCompare : IComparer<ListViewItem>
    {
        SortOrder order;
        int m_column;
        /// <summary>
        /// The column index is not checked here; an out-of-range index only shows up inside
        /// Compare, where it is caught.
        /// </summary>
        public ListItemCompare(SortOrder orderType, int column)
        {
            try
            {
                this.order = orderType;
                this.m_column = column;
            }
            catch
            { }
        }
        public int Compare(ListViewItem x, ListViewItem y)
        {
            int returnVal=0;
            try
            {
                // None sorts the same way as Ascending.
                if (this.order == SortOrder.Ascending || SortOrder.None == this.order)
                {
                    // String.Compare without options is culture-sensitive, so "Beta" against
                    // "alpha" gives a positive result and puts "alpha" first; numbers compare as
                    // text, so "10" sorts before "9".
                    returnVal = String.Compare(x.SubItems[m_column].Text, y.SubItems[m_column].Text);
                }
                else
                {
                    // Swapping the operands rather than negating the result reverses the order;
                    // with "alpha" and "Beta", descending puts "Beta" first.
                    returnVal = String.Compare(y.SubItems[m_column].Text, x.SubItems[m_column].Text);
                }
            }
            catch
            { }
            // Returns 0 when either item is null or lacks the column, so such rows compare equal
            // to every other row.
            return returnVal;
        }
    }

}
