// Stand-in for the engine's SuperMap.Realspace.Theme3DCustom: a 3D theme whose style comes from field expressions; plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public class Theme3DCustom : Theme3D
    {
        public Theme3DCustom() { Type = Theme3DType.Custom; }
        public string AltitudeModeExpression { get; set; }
        public string LineSymbolIDExpression { get; set; }
        public string MarkerSymbolIDExpression { get; set; }
        public string Marker3DRotateXExpression { get; set; }
        public string Marker3DRotateYExpression { get; set; }
        public string Marker3DRotateZExpression { get; set; }
        public string Marker3DScaleXExpression { get; set; }
        public string Marker3DScaleYExpression { get; set; }
        public string Marker3DScaleZExpression { get; set; }
        public string BillboardModeExpression { get; set; }
        public string BottomAltitudeExpression { get; set; }
        public string ExtendedHeightExpression { get; set; }
        public string FillForeColorExpression { get; set; }
        public string FillModeExpression { get; set; }
        public string FillSymbolIDExpression { get; set; }
        public string LineColorExpression { get; set; }
        public string LineWidthExpression { get; set; }
        public string MarkerColorExpression { get; set; }
        public string MarkerFileExpression { get; set; }
        public string MarkerScaleExpression { get; set; }
        public bool IsDisposed { get; set; }
    }
}
