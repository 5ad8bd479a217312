// Stand-in for the engine's SuperMap.Realspace.Theme3DLabel: a 3D label theme, held as set; plain, only the members that callers use.
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3DLabel : Theme3D
    {
        public Theme3DLabel() { Type = Theme3DType.Label; UniformStyle = new TextStyle(); }
        public Theme3DLabel(Theme3DLabel theme) : this()
        {
            LabelExpression = theme.LabelExpression;
            UniformStyle = theme.UniformStyle;
        }
        public string LabelExpression { get; set; }
        public TextStyle UniformStyle { get; set; }
    }
}
