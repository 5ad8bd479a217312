/*
 * Registers the automatic map-making plugin and holds the static style and scale helpers that
 * map-making code shares. The constructor refuses to load unless the desktop type carries the
 * Developer or Runtime flag, and it subscribes to the main form's Loaded event, which ExitInstance
 * removes again. The helpers map a scale denominator to a level string or to a run of display
 * grades between 1 and 20, and map a grade to a fixed scale value. GetVisibleScales and
 * GetMaxAndMinScale chain these helpers to turn datasource settings into arrays of scale values.
 * Every helper logs exceptions to the output window and returns a default value instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class _PluginAutoMapMaking : Plugin
    {
        public _PluginAutoMapMaking(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            //设计版和开发版可以使用制图功能
            bool isRunTime = (CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Runtime) == CommonToolkit.DesktopTypeWrap.Runtime;
            // Each flag is tested with a bitwise AND against DesktopType, so a type that combines
            // several flags passes when either of the two bits is set.
            bool isDeveloper = (CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Developer) == CommonToolkit.DesktopTypeWrap.Developer;
            if ((!isDeveloper) && (!isRunTime))
            {
                // Throwing from the constructor stops the plugin from being created, before the
                // Loaded handler is attached.
                throw (new LicenseException(typeof(Application)));
            }

            // The handler is attached on construction and detached in ExitInstance, so the main
            // form does not keep a reference to a plugin that has exited.
            Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);
        }

        public override bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// Removing with a fresh delegate works because delegate equality compares target and
        /// method. The empty catch makes exit return true even if the main form is already gone.
        /// </summary>
        public override bool ExitInstance()
        {
            try
            {
                Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            }
            catch
            { }
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return Properties.AutoMapMakingResources.SuperMap_Desktop_AutoMapMaking;
        }

        private void MainForm_Loaded(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Point, line and region datasets get symbol ID 100, and a region uses it for both fill
        /// and outline. Points also get a 0×0 marker size. Any other dataset type returns a new
        /// GeoStyle with nothing set.
        /// </summary>
        public static GeoStyle SetUndefinedGeoStyle(SuperMap.Data.DatasetType datasetType)
        {
            GeoStyle geoStyle = new GeoStyle();

            try
            {
                if (datasetType == DatasetType.Point)
                {
                    geoStyle.MarkerSymbolID = 100;
                    geoStyle.MarkerSize = new SuperMap.Data.Size2D(0, 0);
                }
                else if (datasetType == DatasetType.Line)
                {
                    geoStyle.LineSymbolID = 100;
                }
                else if (datasetType == DatasetType.Region)
                {
                    geoStyle.FillSymbolID = 100;
                    geoStyle.LineSymbolID = 100;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return geoStyle;
        }

        /// <summary>
        /// Uses the same branching as SetUndefinedGeoStyle but with the caller's symbolID;
        /// markerAngle is applied only to points.
        /// </summary>
        public static GeoStyle SetGeoStyle(int symbolID, SuperMap.Data.DatasetType datasetType, double markerAngle)
        {
            GeoStyle geoStyle = new GeoStyle();

            try
            {
                if (datasetType == DatasetType.Point)
                {
                    geoStyle.MarkerSymbolID = symbolID;
                    geoStyle.MarkerSize = new SuperMap.Data.Size2D(0, 0);
                    geoStyle.MarkerAngle = markerAngle;

                }
                else if (datasetType == DatasetType.Line)
                {
                    geoStyle.LineSymbolID = symbolID;
                }
                else if (datasetType == DatasetType.Region)
                {
                    geoStyle.FillSymbolID = symbolID;
                    geoStyle.LineSymbolID = symbolID;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return geoStyle;
        }

        /// <summary>
        /// Returns the text after the first colon, so "1:50000" gives "50000". With no colon,
        /// IndexOf returns -1 and Substring(0) returns the whole string. A null input is logged and
        /// gives the empty string.
        /// </summary>
        public static string GetScaleValue(string dataScale)
        {
            string scale = string.Empty;

            try
            {
                int splitIndex = dataScale.IndexOf(":");
                scale = dataScale.Substring(splitIndex + 1);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return scale;
        }

        /// <summary>
        /// The ranges are inclusive and leave gaps. 50000 gives "3", but 3000 or 200000 match no
        /// branch and return the empty string, which int.Parse cannot convert for a caller that
        /// parses the result.
        /// </summary>
        public static string GetScaleLevel(int scale)
        {
            string sclaeLevel = string.Empty;

            try
            {
                if (scale >= 500 && scale <= 2000)
                {
                    sclaeLevel = "1";
                }
                else if (scale >= 5000 && scale <= 10000)
                {
                    sclaeLevel = "2";
                }
                else if (scale >= 25000 && scale <= 100000)
                {
                    sclaeLevel = "3";
                }
                else if (scale >= 250000 && scale <= 1000000)
                {
                    sclaeLevel = "4";
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return sclaeLevel;
        }

        /// <summary>
        /// Maps an exact scale denominator to a contiguous run of grades: 250000 gives [11, 12] and
        /// 5000 gives [17]. Any value not listed, such as 25000, keeps the defaults and gives all
        /// twenty grades from 1 to 20.
        /// </summary>
        public static int[] GetDisplayScaleGrade(int scale)
        {
            List<int> result = new List<int>();

            try
            {
                int startValue = 1;
                int endValue = 20;

                switch (scale)
                {
                    case 1000000:
                        startValue = 1;
                        endValue = 10;
                        break;
                    case 250000:
                        startValue = 11;
                        endValue = 12;
                        break;
                    case 50000:
                        startValue = 13;
                        endValue = 14;
                        break;
                    case 10000:
                        startValue = 15;
                        endValue = 16;
                        break;
                    case 5000:
                        startValue = 17;
                        endValue = 17;
                        break;
                    case 2000:
                        startValue = 18;
                        endValue = 19;
                        break;
                    case 500:
                        startValue = 20;
                        endValue = 20;
                        break;
                }

                // Every case has start no greater than end, so the array always holds at least one
                // grade.
                for (int index = startValue; index <= endValue; ++index)
                {
                    result.Add(index);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Concatenates, in datasource order, the fixed scale of every grade in each datasource's
        /// MappingDisplayScales. Duplicates are kept, null or empty arrays are skipped, and a grade
        /// outside 1 to 20 contributes 0.
        /// </summary>
        public static double[] GetVisibleScales(List<MappingDatasource> datasources)
        {
            List<double> result = new List<double>();

            try
            {
                if (datasources != null && datasources.Count > 0)
                {
                    for (int index1 = 0; index1 < datasources.Count; ++index1)
                    {
                        int[] displayScales = datasources[index1].MappingDisplayScales;
                        if (displayScales != null && displayScales.Length > 0)
                        {
                            for (int index2 = 0; index2 < displayScales.Length; ++index2)
                            {
                                double scale = GetFixedScale(displayScales[index2]);

                                result.Add(scale);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result.ToArray();
        }

        public static double[] GetMaxAndMinScale(List<MappingDatasource> datasources)
        {
            List<double> result = new List<double>();
            // Starting the running maximum at int.MinValue and the minimum at int.MaxValue lets
            // the first grade seen replace both.
            int maxValue = int.MinValue;
            int minValue = int.MaxValue;

            try
            {
                if (datasources != null && datasources.Count > 0)
                {
                    for (int index1 = 0; index1 < datasources.Count; ++index1)
                    {
                        // The DataScale enum value is cast to int and used as the denominator. For
                        // example, datasources at 250000 and 5000 contribute grades 11, 12 and 17,
                        // so the maximum is 17 and the minimum is 11.
                        int[] dipslayScaleGrades = GetDisplayScaleGrade(Convert.ToInt32((int)datasources[index1].DataScale));
                        for (int index2 = 0; index2 < dipslayScaleGrades.Length; ++index2)
                        {
                            if (dipslayScaleGrades[index2] > maxValue)
                            {
                                maxValue = dipslayScaleGrades[index2];
                            }

                            if (dipslayScaleGrades[index2] < minValue)
                            {
                                minValue = dipslayScaleGrades[index2];
                            }
                        }
                    }

                    // The result is [largest, smallest] fixed scale; in the example above it is
                    // [GetFixedScale(17), GetFixedScale(11)]. A null or empty list skips this step
                    // and returns an empty array.
                    result.Add(GetFixedScale(maxValue));
                    result.Add(GetFixedScale(minValue));
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result.ToArray();
        }

        /// <summary>
        /// 1/(m_visibleScalesMax-1)的值与真实值大于1时，存在很大误差，这里统一做处理
        /// </summary>
        /// <param name="scaleGrade"></param>
        /// <returns></returns>
        public static double[] GetMaxAndMinFixedScale(int scaleGrade)
        {
            // Returns a two-element array for grades 1 to 20: a first value derived from the
            // dividend, then a constant second value. Grade 1 uses two constants directly. Any
            // other grade matches no case and returns an empty array.
            List<double> result = new List<double>();

            try
            {
                // Convert.ToInt32 rounds to the nearest integer and sends exact halves to the even
                // neighbour. So 1128.5 becomes 1128 and 564.25 becomes 564, which gives grade 20 a
                // first value of 1/(564-1) = 1/563 ≈ 0.0017762.
                int dividend = 0;

                switch (scaleGrade)
                {
                    case 1:
                        dividend = Convert.ToInt32(295829355.454557);
                        result.Add(3.38032714325748E-09);
                        result.Add(0);
                        break;
                    case 2:
                        dividend = Convert.ToInt32(147914677.727278);
                        // From grade 2 on, the first value is 1/(dividend-1). Grade 2's second
                        // value is the same constant as grade 1's first.
                        result.Add(1.0 / (dividend - 1));
                        result.Add(3.38032714325748E-09);
                        break;
                    case 3:
                        dividend = Convert.ToInt32(73957338.863639);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(6.760654331992874E-09);
                        break;
                    case 4:
                        dividend = Convert.ToInt32(36978669.431819);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(1.352130875631277E-08);
                        break;
                    case 5:
                        dividend = Convert.ToInt32(18489334.715909);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(2.704261787827712E-08);
                        break;
                    case 6:
                        dividend = Convert.ToInt32(9244667.357955);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(5.40852372045346E-08);
                        break;
                    case 7:
                        dividend = Convert.ToInt32(4622333.678977);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(1.0817048025949528E-07);
                        break;
                    case 8:
                        dividend = Convert.ToInt32(2311166.839489);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(2.1634098392069868E-07);
                        break;
                    case 9:
                        dividend = Convert.ToInt32(1155583.419744);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(4.3268206144826026E-07);
                        break;
                    case 10:
                        dividend = Convert.ToInt32(577791.709872);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(8.65364497324215E-07);
                        break;
                    case 11:
                        dividend = Convert.ToInt32(288895.854936);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(1.7307304923611532E-06);
                        break;
                    case 12:
                        dividend = Convert.ToInt32(144447.927468);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(3.4614670354975177E-06);
                        break;
                    case 13:
                        dividend = Convert.ToInt32(72223.963734);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(6.922957794949329E-06);
                        break;
                    case 14:
                        dividend = Convert.ToInt32(36111.981867);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(1.3846012403811749E-05);
                        break;
                    case 15:
                        dividend = Convert.ToInt32(18055.990934);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(2.769240823705144E-05);
                        break;
                    case 16:
                        dividend = Convert.ToInt32(9028.0);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(5.538635025552492E-05);
                        break;
                    case 17:
                        dividend = Convert.ToInt32(4514.0);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(0.000110778774786751);
                        break;
                    case 18:
                        dividend = Convert.ToInt32(2257.0);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(0.00022158209616662973);
                        break;
                    case 19:
                        dividend = Convert.ToInt32(1128.5);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(0.0004432624113475177);
                        break;
                    case 20:
                        dividend = Convert.ToInt32(564.25);
                        result.Add(1.0 / (dividend - 1));
                        result.Add(0.0008869179600886918);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Returns a fixed value for each grade from 1 to 20, each about twice the one before; for
        /// example, grade 19 is ≈0.000886 and grade 20 is ≈0.001772. Any other grade, including 0
        /// or 21, returns 0.
        /// </summary>
        public static double GetFixedScale(int scaleGrade)
        {
            double result = 0;

            try
            {
                switch (scaleGrade)
                {
                    case 1:
                        result = 3.38032714325748E-09;
                        break;
                    case 2:
                        result = 6.760654286286427E-09;
                        break;
                    case 3:
                        result = 1.3521308573486984E-08;
                        break;
                    case 4:
                        result = 2.7042617146973967E-08;
                        break;
                    case 5:
                        result = 5.408523427932187E-08;
                        break;
                    case 6:
                        result = 1.0817046855864374E-07;
                        break;
                    case 7:
                        result = 2.163409371172875E-07;
                        break;
                    case 8:
                        result = 4.32681874234575E-07;
                        break;
                    case 9:
                        result = 8.6536374846915E-07;
                        break;
                    case 10:
                        result = 1.7307274969383E-06;
                        break;
                    case 11:
                        result = 3.46145505378495E-06;
                        break;
                    case 12:
                        result = 6.922909867936495E-06;
                        break;
                    case 13:
                        result = 1.3845820694406675E-05;
                        break;
                    case 14:
                        result = 2.769164138881335E-05;
                        break;
                    case 15:
                        result = 5.53832827776267E-05;
                        break;
                    case 16:
                        result = 0.00011076650420912716;
                        break;
                    case 17:
                        result = 0.00022153300841825432;
                        break;
                    case 18:
                        result = 0.00044306601683650863;
                        break;
                    case 19:
                        result = 0.0008861320336730173;
                        break;
                    case 20:
                        result = 0.0017722640673460345;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }
    }
}
