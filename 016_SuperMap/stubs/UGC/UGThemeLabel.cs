// Stand-in for the native engine core's UGC.UGThemeLabel (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGThemeLabel
    {
        internal enum UGLabelBackType
        {
        LBT_NONE,
        LBT_RECT,
        LBT_ROUNDRECT,
        LBT_ELLIPSE,
        LBT_DIAMOND,
        LBT_TRIANGLE,
        LBT_DIAMOND2,
        LBT_HINDENT_RECT,
        LBT_RIGHT_HINDENT_RECT,
        LBT_HORIZONTAL_PARALLELOGRAM,
        LBT_LEFT_SHEAR,
        LBT_PARALLELOGRAM1,
        LBT_PARALLELOGRAM2,
        LBT_PARALLELOGRAM3,
        LBT_PARALLELOGRAM4,
        LBT_PARALLELOGRAM5,
        LBT_PARALLELOGRAM6,
        LBT_RIGHT_SHEAR,
        LBT_PARALLELOGRAM9,
        LBT_VERTICAL_PARALLELOGRAM,
        LBT_PARALLELOGRAM12,
        LBT_Ten_POINT_STAR,
        LBT_TWELVE_POINT_STAR,
        LBT_FIVE_POINTED_STAR,
        LBT_EIGHT_POINT_STAR,
        LBT_OCTAGON,
        LBT_LEFT_PARALLELOGRAM,
        LBT_LEFT_PARALLELOGRAM_UPRIGHT,
        LBT_LEFT_PARALLELOGRAM_TOP_TRAPEZIUM,
        LBT_LEFT_PARALLELOGRAM_ROUNDED_TOP,
        LBT_LEFT_PARALLELOGRAM_TOP_V_SHAPED,
        LBT_LEFT_PARALLELOGRAM_BOTTOM_TRAPEZIUM,
        LBT_LEFT_PARALLELOGRAM_ROUNDED_BOTTOM,
        LBT_LEFT_PARALLELOGRAM_BOTTOM_V_SHAPED,
        LBT_LEFT_PARALLELOGRAM_DOUBLE_SIDE_TRAPEZIUM,
        LBT_RIGHT_PARALLELOGRAM,
        LBT_RIGHT_PARALLELOGRAM_UPRIGHT,
        LBT_RIGHT_PARALLELOGRAM_LEFT_TRAPEZIUM,
        LBT_RIGHT_PARALLELOGRAM_ROUNDED_LEFT,
        LBT_RIGHT_PARALLELOGRAM_LEFT_V_SHAPED,
        LBT_RIGHT_PARALLELOGRAM_RIGHT_TRAPEZIUM,
        LBT_RIGHT_PARALLELOGRAM_ROUNDED_RIGHT,
        LBT_RIGHT_PARALLELOGRAM_RIGHT_V_SHAPED,
        LBT_RIGHT_PARALLELOGRAM_DOUBLE_SIDE_TRAPEZIUM,
        LBT_UP_PARALLELOGRAM,
        LBT_UP_PARALLELOGRAM_UPRIGHT,
        LBT_UP_PARALLELOGRAM_LEFT_TRAPEZIUM,
        LBT_UP_PARALLELOGRAM_ROUNDED_LEFT,
        LBT_UP_PARALLELOGRAM_LEFT_V_SHAPED,
        LBT_UP_PARALLELOGRAM_RIGHT_TRAPEZIUM,
        LBT_UP_PARALLELOGRAM_ROUNDED_RIGHT,
        LBT_UP_PARALLELOGRAM_RIGHT_V_SHAPED,
        LBT_UP_PARALLELOGRAM_DOUBLE_SIDE_TRAPEZIUM,
        LBT_DOWN_PARALLELOGRAM,
        LBT_DOWN_PARALLELOGRAM_UPRIGHT,
        LBT_DOWN_PARALLELOGRAM_LEFT_TRAPEZIUM,
        LBT_DOWN_PARALLELOGRAM_ROUNDED_LEFT,
        LBT_DOWN_PARALLELOGRAM_LEFT_V_SHAPED,
        LBT_DOWN_PARALLELOGRAM_RIGHT_TRAPEZIUM,
        LBT_DOWN_PARALLELOGRAM_ROUNDED_RIGHT,
        LBT_DOWN_PARALLELOGRAM_RIGHT_V_SHAPED,
        LBT_DOWN_PARALLELOGRAM_DOUBLE_SIDE_TRAPEZIUM,
        LBT_RECT_RECORD1,
        LBT_RECT_RECORD2,
        LBT_RECT_RECORD3_LEFTCHORD,
        LBT_RECT_RECORD4_RIGHTCHORD,
        LBT_RECT_RECORD5_HANGING_LEFT,
        LBT_RECT_RECORD6_HANGING_RIGHT,
        LBT_RECT_CALLOUT,
        LBT_RECT_CALLOUT1,
        LBT_RECT_CALLOUT1_RIGHT,
        LBT_RECT_CALLOUT2,
        LBT_RECT_CALLOUT2_RIGHT,
        LBT_RECT_CALLOUT3,
        LBT_RECT_CALLOUT3_RIGHT,
        LBT_RECT_CALLOUT4,
        LBT_RECT_CALLOUT4_RIGHT,
        LBT_RECT_CALLOUT5,
        LBT_RECT_CALLOUT5_RIGHT,
        LBT_CLOUD,
        LBT_SUNLIGHT,
        LBT_OCTAGON_INDENTATION,
        LBT_TRIANGLE_INDENTATION,
        LBT_TRIANGLE_INDENTATION_LEFT,
        LBT_TRIANGLE_INDENTATION_TOP,
        LBT_TRIANGLE_INDENTATION_BOTTOM,
        LBT_PENTAGON_INDENTATION,
        LBT_PENTAGON_INDENTATION_1,
        LBT_PENTAGON_INDENTATION_2,
        LBT_PENTAGON_INDENTATION_3,
        LBT_PENTAGON_INDENTATION_4,
        LBT_PENTAGON_INDENTATION_5,
        LBT_PENTAGON_INDENTATION_LEFT,
        LBT_PENTAGON_INDENTATION_TOP,
        LBT_PENTAGON_INDENTATION_BOTTOM,
        LBT_Trapezoid_INDENTATION_LEFT,
        LBT_Trapezoid_INDENTATION_TOP,
        LBT_Trapezoid_INDENTATION_BOTTOM,
        LBT_CAPSULE,
        LBT_CAPSULE_HORIZONTAL,
        LBT_CAPSULE_VERTICAL,
        LBT_OCTAGON1,
        LBT_HEXAGON,
        LBT_HEXAGON_HORIZONTAL,
        LBT_HEXAGON_VERTICAL,
        LBT_QUADRANGLE_LEFT_CORNER_ROUNDED,
        LBT_QUADRANGLE_TOP_CORNER_ROUNDED,
        LBT_QUADRANGLE_RIGHT_CORNER_ROUNDED,
        LBT_QUADRANGLE_BOTTOM_CORNER_ROUNDED,
        LBT_QUADRANGLE_CORNER_ROUNDED,
        LBT_PENTAGON_INDENTATION_RECT1,
        LBT_PENTAGON_INDENTATION_RECT2,
        LBT_PENTAGON_INDENTATION_RECT3,
        LBT_PENTAGON_INDENTATION_RECT4,
        LBT_PENTAGON_INDENTATION_RECT5,
        LBT_PENTAGON_INDENTATION_RECT6,
        LBT_CIRCLE,
        }
        internal enum UGLabelOverLengthMode
        {
        Null,
        Omit,
        Newline,
        }
        internal enum AlongLanguageCustom
        {
        ENGLISH,
        CHINESE,
        }
        internal enum LabelLineDirection
        {
        NORMAL,
        LEFTTOP_TO_RIGHTBOTTOM,
        RIGHTTOP_TO_LEFTBOTTOM,
        LEFTBOTTOM_TO_RIGHTTOP,
        RIGHTBOTTOM_TO_LEFTTOP,
        }
        internal enum UGAlongLineDrawingMode
        {
        COMPATIBLE,
        WHOLEWORD,
        PERWORD,
        PERWORD_A,
        WHOLEWORD_A,
        }
        internal enum UGAlongLineLabelMode
        {
        Normal,
        River,
        }
        internal enum UGLabelType
        {
        tlImage,
        tlContent,
        tlField,
        tlSymbol,
        }
        // Its unique items are those that the label theme's unique item collection keeps for it.
        internal int GetUniqueCount() { fixed (UGThemeLabel* self = &this) return global::SuperMap.Mapping.ThemeLabelUniqueItems.Kept(self).Count; }
        internal void Clear() { fixed (UGThemeLabel* self = &this) global::SuperMap.Mapping.ThemeLabelUniqueItems.Kept(self).Clear(); }
        internal void RemoveUnique(int p0, int p1) { fixed (UGThemeLabel* self = &this) global::SuperMap.Mapping.ThemeLabelUniqueItems.Kept(self).RemoveRange(p0, p1); }
        internal int GetUniqueVisibleAt(int p0) { fixed (UGThemeLabel* self = &this) return global::SuperMap.Mapping.ThemeLabelUniqueItems.Kept(self)[p0].IsVisible ? 1 : 0; }
        internal void SetUniqueVisibleAt(int p0, byte p1) { fixed (UGThemeLabel* self = &this) global::SuperMap.Mapping.ThemeLabelUniqueItems.Kept(self)[p0].IsVisible = p1 != 0; }
        internal UGTextStyle* GetDefaultLabelStyle() { return default; }
        internal int GetLabelRangeCount() { return default; }
        internal int IsRangeLabelVisibleAt(int p0) { return default; }
        internal double GetRangeAt(int p0) { return default; }
        internal double GetRangeLabelXOffsetAt(int p0) { return default; }
        internal double GetRangeLabelYOffsetAt(int p0) { return default; }
        internal void SetRangeAt(int p0, double p1) { }
        internal void SetRangeLabelXOffsetAt(int p0, double p1) { }
        internal void SetRangeLabelYOffsetAt(int p0, double p1) { }
        internal void SetRangeLabelVisibleAt(int p0, byte p1) { }
        internal int GetRangeCount() { return default; }
    }
}
