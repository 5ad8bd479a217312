// Stand-in for the engine's SuperMap.Data.Toolkit: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Toolkit
    {
        public static bool IsDirectoryExisted(string p0, out string p1) { p1 = default; return default; }
        public static string GetAvailableFileName(string p0, string p1) { return default; }
        public static bool IsEscapeKeyDown() { return default; }
        internal static unsafe bool IsMouseWheel(void* p0) { return default; }
        internal static unsafe bool IsMButtonDown(void* p0) { return default; }
        internal static unsafe bool IsLButtonDown(void* p0) { return default; }
        public static int ChartLicenseState { get; set; }
        public static SuperMapProduction CurrentProduction { get; set; }
        internal static unsafe bool IsMouseInControl(void* p0) { return default; }
        public static bool IsZero(double value, double tolerance) { return Math.Abs(value) <= tolerance; }
        public static bool IsZero(double value) { return IsZero(value, Environment.DefaultMaxEqualZeroPrecision); }
        public static global::SuperMap.Data.ProductType[] GetFMEVectorLicenses() { return new global::SuperMap.Data.ProductType[0]; }
        public static global::SuperMap.Data.ProductType[] GetFMEEsriLicenses() { return new global::SuperMap.Data.ProductType[0]; }
        public static global::SuperMap.Data.ProductType[] GetFMERasterLicenses() { return new global::SuperMap.Data.ProductType[0]; }
        public static global::SuperMap.Data.ProductType[] GetFMEOtherLicenses() { return new global::SuperMap.Data.ProductType[0]; }
        // The licence of the given products; the stand-in licence refuses every check.

        // The licences that spatial analysis asks for.
        public static ProductType[] GetSpatialLicenses() { return new ProductType[] { ProductType.SpatialAnalyst }; }

        // Connects a licence for the given products; the licence stand-in refuses every one, so the licence stays unconnected.
        public static License VerifyLicense(ProductType[] productTypes)
        {
            License license = new License();
            foreach (ProductType productType in productTypes)
            {
                if (license.Connect(productType) == (int)SuperMapLicenseError.Succeed)
                {
                    break;
                }
            }
            return license;
        }
        public static ProductType[] GetRealspaceNetworkAnalystLicenses() { return new ProductType[] { ProductType.RealspaceNetworkAnalyst }; }
        public static ProductType[] GetRealspaceSpatialAnalystLicenses() { return new ProductType[] { ProductType.RealspaceSpatialAnalyst }; }
        private static string m_lastError = string.Empty;
        public static void ClearErrors() { m_lastError = string.Empty; }
        public static string GetLastError() { return m_lastError; }
        public static ProductType[] Get3DDesignerLicenses() { return new ProductType[] { ProductType.Realspace3DDesigner }; }
        // A dataset or field name: a letter or underscore first, then letters, digits or underscores, at most 30 characters.
        public static bool IsValidFieldInfoOrDatasetName(string name, out string message)
        {
            message = string.Empty;
            if (string.IsNullOrEmpty(name))
            {
                message = RS.GetString(RS.StringIsEmpty);
                return false;
            }
            if (name.Length > 30 || !(char.IsLetter(name[0]) || name[0] == '_'))
            {
                message = RS.GetString(RS.ArgumentInvalid);
                return false;
            }
            foreach (char c in name)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_'))
                {
                    message = RS.GetString(RS.ArgumentInvalid);
                    return false;
                }
            }
            return true;
        }

        // A dataset name is a letter or underscore followed by letters, digits or underscores; otherwise error tells why.
        public static bool IsValidDatasetName(string name, ref string error)
        {
            if (string.IsNullOrEmpty(name))
            {
                error = RS.GetString(RS.NameCannotBeNull);
                return false;
            }
            if (char.IsDigit(name[0]) || !System.Linq.Enumerable.All(name, c => char.IsLetterOrDigit(c) || c == '_'))
            {
                error = RS.GetString(RS.DatasetNameInvalide);
                return false;
            }
            return true;
        }
        public static global::SuperMap.Data.ProductType[] GetTrialLicenses() { return default; }
        // No engine records errors here, so there are none to report.
        public static ErrorInfo[] GetLastErrors(int count) { return new ErrorInfo[0]; }
        public static ErrorInfo[] GetAllErrors() { return new ErrorInfo[0]; }
        // Drawing a geometry needs the engine: the stand-in draws nothing.
        public static bool Draw(Geometry geometry, Resources resources, global::System.Drawing.Graphics graphics) { return false; }
        public static bool Draw(Geometry geometry, Resources resources, global::System.Drawing.Bitmap bitmap) { return false; }
        // Compacting rewrites the datasource's files in the engine: the stand-in compacts none.
        public static bool CompactDatasource(Datasource datasource) { return false; }
        public static ErrorInfo[] GetLastErrors(ErrorLevel level) { return new ErrorInfo[0]; }
        // The alias is free when no datasource of any open workspace holds it; the stand-in keeps no workspaces, so the name is free as given.
        public static string GetAvailableDatasourceAlias(string alias) { return alias; }
        // The encodings a dataset of the type can be stored with: grids and images have their raster encodings, vectors their coordinate widths.
        public static EncodeType[] GetEncodeType(DatasetType type)
        {
            switch (type)
            {
                case DatasetType.Grid: return new[] { EncodeType.None, EncodeType.SGL, EncodeType.LZW };
                case DatasetType.Image: return new[] { EncodeType.None, EncodeType.DCT, EncodeType.PNG, EncodeType.LZW };
                default: return new[] { EncodeType.None, EncodeType.Byte, EncodeType.Int16, EncodeType.Int24, EncodeType.Int32 };
            }
        }
    }
}
