/*
 * Translates values between the public map API and the native UGC layer in both directions, plus
 * one copy of a native Unicode string into a managed string. Each conversion takes one value,
 * finds it in a switch, and returns its counterpart. No state is kept between calls, so the
 * methods can be called in any order. Most tables come in pairs, a To… method and a ToUG… method,
 * which must be edited together: a member added on one side needs a case in both. Values with no
 * counterpart throw InvalidEnumArgumentException, except in ToUGSnapMode, which returns 0 instead.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SuperMap.Mapping
{
    /// <summary>
    /// Static holder for the conversions, with no fields. Every method is a pure function of its
    /// argument, and callers in the mapping assembly reach it by its class name. Because the class
    /// is internal, these tables stay out of the public surface, which exposes only the public
    /// enums on the other side of each mapping.
    /// </summary>
    internal static class MappingConvertor
    {
        /// <summary>
        /// Needs an unsafe context because it takes a raw pointer to a native string object. The
        /// address handed back by Module1.brhs is wrapped in an IntPtr. Marshal.PtrToStringUni then
        /// copies UTF-16 characters up to the first null terminator into a new managed string, so
        /// the result stays valid after the native buffer changes or is freed. If the address is
        /// zero, PtrToStringUni returns null rather than an empty string, so callers that need a
        /// non-null string must check the result.
        /// </summary>
        public unsafe static string ToString(OGDC.OgdcUnicodeString* ugstr)
        {
            // The native string behind ugstr must stay alive and unchanged until the copy on the
            // next line finishes. The IntPtr only holds the address and does not keep the native
            // object alive.
            IntPtr ptr = new IntPtr(Module1.brhs(ugstr));
            return Marshal.PtrToStringUni(ptr);
        }

        /// <summary>
        /// Reads the colour mode as a plain number rather than as the native UGMapColorMode enum,
        /// so codes 0 to 4 are matched literally. For example, 2 gives Gray and 4 gives
        /// OnlyBlackWhiteReverse, while 5 or any larger code falls to the default and throws. The
        /// opposite direction is ToUGMapColorMode, which returns named native members, so both
        /// tables must list the same five modes.
        /// </summary>
        public static MapColorMode ToMapColorMode(uint ugMode)
        {
            switch (ugMode)
            {
                case 0:
                    return MapColorMode.Default;
                case 1:
                    return MapColorMode.BlackWhite;
                case 2:
                    return MapColorMode.Gray;
                case 3:
                    return MapColorMode.BlackWhiteReverse;
                case 4:
                    return MapColorMode.OnlyBlackWhiteReverse;
                default:
                    // The exception carries the parameter name, the rejected value and the target
                    // enum type. The uint is cast to int for the exception, so in an unchecked
                    // context a code above int.MaxValue, such as 0xFFFFFFFF, is reported as -1.
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugMode", (int)ugMode, typeof(MapColorMode));
            }
        }

        /// <summary>
        /// Converts a native theme kind to the public ThemeType. The switch below handles the
        /// normal native members, and its inverse is ToUGThemeType. The two tables agree on which
        /// kinds map and which are rejected, so a theme type read from native code and written back
        /// keeps its value for every kind that converts.
        /// </summary>
        public static ThemeType ToThemeType(UGC.UGTheme.UGThemeType type)
        {
            if (!Enum.IsDefined(typeof(ThemeType), (int)type))
            {
                return (ThemeType)type;
            }

            // The switch is reached only for native values whose integer is also a defined
            // ThemeType member. Nine native kinds map to public members with the same names. Grid,
            // Image, INVALID and Lable3D throw, and so does any native value that is not listed.
            switch (type)
            {
                case UGC.UGTheme.UGThemeType.Unique:
                    return ThemeType.Unique;
                case UGC.UGTheme.UGThemeType.Range:
                    return ThemeType.Range;
                case UGC.UGTheme.UGThemeType.Graph:
                    return ThemeType.Graph;
                case UGC.UGTheme.UGThemeType.GraduatedSymbol:
                    return ThemeType.GraduatedSymbol;
                case UGC.UGTheme.UGThemeType.DotDensity:
                    return ThemeType.DotDensity;
                // Grid and Image are rejected here even though ThemeType has members with those
                // names. ToUGThemeType rejects the public Grid and Image as well, so these kinds
                // never cross the boundary in either direction.
                case UGC.UGTheme.UGThemeType.Grid:
                case UGC.UGTheme.UGThemeType.Image:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeType));
                case UGC.UGTheme.UGThemeType.Label:
                    return ThemeType.Label;
                case UGC.UGTheme.UGThemeType.Custom:
                    return ThemeType.Custom;
                // INVALID has no public counterpart. Lable3D is rejected in the same way as
                // ToUGThemeType rejects the public Lable3D and Theme3DLable.
                case UGC.UGTheme.UGThemeType.INVALID:
                case UGC.UGTheme.UGThemeType.Lable3D:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeType));
                case UGC.UGTheme.UGThemeType.GridUnique:
                    return ThemeType.GridUnique;
                case UGC.UGTheme.UGThemeType.GridRange:
                    return ThemeType.GridRange;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeType));
            }
        }

        /// <summary>
        /// Maps the native classification type to the public RangeMode. Six classification methods
        /// keep their names, and the native NULL becomes RangeMode.None, so "no classification" is
        /// a value that converts rather than an error. ToUGRangMode holds the same seven pairs in
        /// reverse, so a value round-trips unchanged.
        /// </summary>
        public static RangeMode ToRangeMode(UGC.UGTheme.UGClassType mode)
        {
            switch (mode)
            {
                case UGC.UGTheme.UGClassType.EqualInterval:
                    return RangeMode.EqualInterval;
                case UGC.UGTheme.UGClassType.SquareRoot:
                    return RangeMode.SquareRoot;
                case UGC.UGTheme.UGClassType.StdDeviation:
                    return RangeMode.StdDeviation;
                case UGC.UGTheme.UGClassType.Logarithm:
                    return RangeMode.Logarithm;
                case UGC.UGTheme.UGClassType.Quantile:
                    return RangeMode.Quantile;
                case UGC.UGTheme.UGClassType.CustomInterval:
                    return RangeMode.CustomInterval;
                // NULL converts here instead of throwing, so the "no classification" state can be
                // read from a native theme.
                case UGC.UGTheme.UGClassType.NULL:
                    return RangeMode.None;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(RangeMode));
            }
        }

        /// <summary>
        /// Only six basic native background shapes, plus the circle, have public counterparts.
        /// Every other shape the native label theme offers (parallelograms, callouts, stars,
        /// indentations, capsules, hexagons and so on) throws, so a label theme that uses one of
        /// them cannot be read into the public API through this method. A shape added to
        /// LabelBackShape needs a case here, a case in ToUGLabelBackType, and removal from the
        /// rejected group.
        /// </summary>
        public static LabelBackShape ToLabelBackShape(UGC.UGThemeLabel.UGLabelBackType ugShape)
        {
            switch (ugShape)
            {
                case UGC.UGThemeLabel.UGLabelBackType.LBT_NONE:
                    return LabelBackShape.None;
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT:
                    return LabelBackShape.Rect;
                case UGC.UGThemeLabel.UGLabelBackType.LBT_ROUNDRECT:
                    return LabelBackShape.RoundRect;
                case UGC.UGThemeLabel.UGLabelBackType.LBT_ELLIPSE:
                    return LabelBackShape.Ellipse;
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DIAMOND:
                    return LabelBackShape.Diamond;
                case UGC.UGThemeLabel.UGLabelBackType.LBT_TRIANGLE:
                    return LabelBackShape.Triangle;
                // This whole group of native shapes shares a single throw. Listing them makes the
                // rejection explicit for each known shape, but the result is the same as the
                // default branch. Moving a member out of this group is the place to start when the
                // public enum gains a matching shape.
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DIAMOND2:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_HINDENT_RECT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_HINDENT_RECT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_HORIZONTAL_PARALLELOGRAM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_SHEAR:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PARALLELOGRAM1:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PARALLELOGRAM2:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PARALLELOGRAM3:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PARALLELOGRAM4:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PARALLELOGRAM5:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PARALLELOGRAM6:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_SHEAR:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PARALLELOGRAM9:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_VERTICAL_PARALLELOGRAM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PARALLELOGRAM12:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_Ten_POINT_STAR:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_TWELVE_POINT_STAR:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_FIVE_POINTED_STAR:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_EIGHT_POINT_STAR:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_OCTAGON:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM_UPRIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM_TOP_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM_ROUNDED_TOP:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM_TOP_V_SHAPED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM_BOTTOM_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM_ROUNDED_BOTTOM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM_BOTTOM_V_SHAPED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_LEFT_PARALLELOGRAM_DOUBLE_SIDE_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM_UPRIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM_LEFT_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM_ROUNDED_LEFT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM_LEFT_V_SHAPED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM_RIGHT_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM_ROUNDED_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM_RIGHT_V_SHAPED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RIGHT_PARALLELOGRAM_DOUBLE_SIDE_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM_UPRIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM_LEFT_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM_ROUNDED_LEFT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM_LEFT_V_SHAPED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM_RIGHT_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM_ROUNDED_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM_RIGHT_V_SHAPED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_UP_PARALLELOGRAM_DOUBLE_SIDE_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM_UPRIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM_LEFT_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM_ROUNDED_LEFT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM_LEFT_V_SHAPED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM_RIGHT_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM_ROUNDED_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM_RIGHT_V_SHAPED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_DOWN_PARALLELOGRAM_DOUBLE_SIDE_TRAPEZIUM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_RECORD1:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_RECORD2:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_RECORD3_LEFTCHORD:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_RECORD4_RIGHTCHORD:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_RECORD5_HANGING_LEFT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_RECORD6_HANGING_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT1:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT1_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT2:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT2_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT3:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT3_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT4:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT4_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT5:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_RECT_CALLOUT5_RIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_CLOUD:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_SUNLIGHT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_OCTAGON_INDENTATION:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_TRIANGLE_INDENTATION:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_TRIANGLE_INDENTATION_LEFT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_TRIANGLE_INDENTATION_TOP:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_TRIANGLE_INDENTATION_BOTTOM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_1:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_2:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_3:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_4:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_5:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_LEFT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_TOP:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_BOTTOM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_Trapezoid_INDENTATION_LEFT:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_Trapezoid_INDENTATION_TOP:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_Trapezoid_INDENTATION_BOTTOM:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_CAPSULE:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_CAPSULE_HORIZONTAL:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_CAPSULE_VERTICAL:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_OCTAGON1:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_HEXAGON:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_HEXAGON_HORIZONTAL:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_HEXAGON_VERTICAL:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_QUADRANGLE_LEFT_CORNER_ROUNDED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_QUADRANGLE_TOP_CORNER_ROUNDED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_QUADRANGLE_RIGHT_CORNER_ROUNDED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_QUADRANGLE_BOTTOM_CORNER_ROUNDED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_QUADRANGLE_CORNER_ROUNDED:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_RECT1:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_RECT2:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_RECT3:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_RECT4:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_RECT5:
                case UGC.UGThemeLabel.UGLabelBackType.LBT_PENTAGON_INDENTATION_RECT6:
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugShape", (int)ugShape, typeof(LabelBackShape));
                // The native circle is exposed publicly as Marker. ToUGLabelBackType maps Marker
                // back to LBT_CIRCLE, so this pair round-trips even though the names differ.
                case UGC.UGThemeLabel.UGLabelBackType.LBT_CIRCLE:
                    return LabelBackShape.Marker;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugShape", (int)ugShape, typeof(LabelBackShape));
            }
        }

        /// <summary>
        /// Three ways to handle a label longer than allowed. The native Null becomes None, and
        /// Newline becomes NewLine. ToUGOverLengthLabelMode holds the same three pairs in reverse.
        /// </summary>
        public static OverLengthLabelMode ToOverLengthLabelMode(UGC.UGThemeLabel.UGLabelOverLengthMode ugMode)
        {
            switch (ugMode)
            {
                case UGC.UGThemeLabel.UGLabelOverLengthMode.Null:
                    return OverLengthLabelMode.None;
                case UGC.UGThemeLabel.UGLabelOverLengthMode.Omit:
                    return OverLengthLabelMode.Omit;
                case UGC.UGThemeLabel.UGLabelOverLengthMode.Newline:
                    return OverLengthLabelMode.NewLine;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugMode", (int)ugMode, typeof(OverLengthLabelMode));
            }
        }


        /// <summary>
        /// Converts the native rule that decides which objects a selection catches into the public
        /// SelectionMode. All three members keep their names, and ToUGSelectionMode is the exact
        /// inverse.
        /// </summary>
        public static SuperMap.UI.SelectionMode ToSelectionMode(UGC.UGMapWnd.UGSelectionMode mode)
        {
            switch (mode)
            {
                case UGC.UGMapWnd.UGSelectionMode.ContainInnerPoint:
                    return SuperMap.UI.SelectionMode.ContainInnerPoint;
                case UGC.UGMapWnd.UGSelectionMode.Intersect:
                    return SuperMap.UI.SelectionMode.Intersect;
                case UGC.UGMapWnd.UGSelectionMode.ContainObject:
                    return SuperMap.UI.SelectionMode.ContainObject;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(SuperMap.UI.SelectionMode));
            }
        }


        /// <summary>
        /// Converts the native current user action to the public Action. Navigation actions,
        /// selection actions, the three theme-element move actions and Swipe map one-to-one.
        /// Editing and drawing actions throw, so a native editing action has no public Action
        /// equivalent through this path. ToUGAction holds the inverse pairs, and the two switches
        /// must be kept in step when an action is added.
        /// </summary>
        public static SuperMap.UI.Action ToAction(UGC.UGDrawParamaters.UGMapUserAction action)
        {
            switch (action)
            {
                case UGC.UGDrawParamaters.UGMapUserAction.Select:
                    return SuperMap.UI.Action.Select;
                case UGC.UGDrawParamaters.UGMapUserAction.Null:
                    return SuperMap.UI.Action.Null;
                case UGC.UGDrawParamaters.UGMapUserAction.Pan:
                    return SuperMap.UI.Action.Pan;
                case UGC.UGDrawParamaters.UGMapUserAction.ZoomIn:
                    return SuperMap.UI.Action.ZoomIn;
                case UGC.UGDrawParamaters.UGMapUserAction.ZoomOut:
                    return SuperMap.UI.Action.ZoomOut;
                case UGC.UGDrawParamaters.UGMapUserAction.ZoomFree:
                    return SuperMap.UI.Action.ZoomFree;
                case UGC.UGDrawParamaters.UGMapUserAction.Select2:
                    return SuperMap.UI.Action.Select2;
                case UGC.UGDrawParamaters.UGMapUserAction.SelectRectangle:
                    return SuperMap.UI.Action.SelectRectangle;
                case UGC.UGDrawParamaters.UGMapUserAction.SelectCircle:
                    return SuperMap.UI.Action.SelectCircle;
                case UGC.UGDrawParamaters.UGMapUserAction.SelectRegion:
                    return SuperMap.UI.Action.SelectRegion;
                case UGC.UGDrawParamaters.UGMapUserAction.SelectLine:
                    return SuperMap.UI.Action.SelectLine;
                case UGC.UGDrawParamaters.UGMapUserAction.Pan2:
                    return SuperMap.UI.Action.Pan2;
                case UGC.UGDrawParamaters.UGMapUserAction.ZoomFree2:
                    return SuperMap.UI.Action.ZoomFree2;
                // Native editing actions for moving theme labels, graphs and graduated symbols are
                // the only EditAction_ members that map. Their public names drop the EditAction_
                // prefix, and ToUGAction maps them back to the same native members.
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_MOVETHEMELABEL:
                    return SuperMap.UI.Action.MoveThemeLabel;
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_MOVETHEMEGRAPH:
                    return SuperMap.UI.Action.MoveThemeGraph;
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_MOVETHEMEGRADUATESYMBOL:
                    return SuperMap.UI.Action.MoveThemeGraduateSymbol;

                // Every listed native tool, editing or drawing action throws. On the public side,
                // drawing and vertex actions are sent through ToUGEditShape or ToUGbilityAction,
                // which return EditToolShape and EditAccessibilityAction rather than
                // UGMapUserAction. None of those native actions can therefore be read back as a
                // public Action here.
                case UGC.UGDrawParamaters.UGMapUserAction.DefinedTool:
                case UGC.UGDrawParamaters.UGMapUserAction.DetectCollision:
                case UGC.UGDrawParamaters.UGMapUserAction.DrawOutside:
                case UGC.UGDrawParamaters.UGMapUserAction.DrawViewOnly:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_BROWSE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_EDIT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_INSERTNODE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_INSERTPART:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DELETENODEBYRECTANGLE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DELETENODEBISECTION:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DELETENODEBYFRACTION:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DELETENODEBYANGLE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_ADDNODEDRAWPOINT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_ADDNODEBYDXDY:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_ADDNODEBYDISTANCE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_ADDNODEBYBEARING:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_BREAK:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_EXTEND:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_POINT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_LINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_ELLIPSEARC:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_POLYLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_CURVE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_RECT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_ROUNDRECT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_PARALLELGRAM:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_CIRCLE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_ELLIPSE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_OBLIQUEELLIPSE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_POLYGON:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_TEXT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_BSPLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_ALONGLINETEXT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_ARC3PONARC:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_CIRCLE3PONARC:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_PIE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_CIRCLE2P:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_PARALLEL:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_VECTORIZE_LINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_VECTORIZE_LINEBACKWARD:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_VECTORIZE_REGION:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_FREEPOLYLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_CARDINAL:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_PICK_SNAPPOINT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYLINE2POLYLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYLINE2REGION:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYLINE2ARROW:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYLINE2FIXEDLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYLINE2FIXEDREGION:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYLINE2FREEPOLYLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYLINE2CARDINAL:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYGON2POLYLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYGON2REGION:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYGON2ARROW:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYGON2FIXEDLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYGON2FIXEDREGION:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYGON2FREEPOLYLINE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_POLYGON2CARDINAL:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_VERTEXEDIT:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_VERTEXADD:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_NORTHARROW:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_MAPSCALE:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_GEOLEGEND:
                case UGC.UGDrawParamaters.UGMapUserAction.EditAction_DRAW_GEODESIC:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Action", (int)action, typeof(SuperMap.UI.Action));
                // Swipe is listed after the rejected group but still converts, matching the Swipe
                // case in ToUGAction.
                case UGC.UGDrawParamaters.UGMapUserAction.Swipe:
                    return SuperMap.UI.Action.Swipe;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Action", (int)action, typeof(SuperMap.UI.Action));
            }
        }

        /// <summary>
        /// Maps a native snap code to the public SnapMode. Each accepted code is a single bit, from
        /// 0x1 for PointOnEndpoint to 0x400 for LineWithPerpendicular. For example, 0x20 gives
        /// LineWithFixedAngle. A code with several bits set, such as 0x3 (endpoint plus point),
        /// matches no case and throws, as does 0. Only one snap mode can be converted per call.
        /// ToUGSnapMode produces the same codes in the other direction.
        /// </summary>
        public static SuperMap.UI.SnapMode ToSnapMode(uint value)
        {
            switch (value)
            {
                case 1:
                    return SuperMap.UI.SnapMode.PointOnEndpoint;
                case 2:
                    return SuperMap.UI.SnapMode.PointOnPoint;
                case 4:
                    return SuperMap.UI.SnapMode.PointOnLine;
                case 8:
                    return SuperMap.UI.SnapMode.PointOnMidpoint;
                case 0x10:
                    return SuperMap.UI.SnapMode.PointOnExtension;
                case 0x20:
                    return SuperMap.UI.SnapMode.LineWithFixedAngle;
                case 0x40:
                    return SuperMap.UI.SnapMode.LineWithFixedLength;
                case 0x80:
                    return SuperMap.UI.SnapMode.LineWithHorizontal;
                case 0x100:
                    return SuperMap.UI.SnapMode.LineWithVertical;
                case 0x200:
                    return SuperMap.UI.SnapMode.LineWithParallel;
                case 0x400:
                    return SuperMap.UI.SnapMode.LineWithPerpendicular;
                default:
                    // The rejected code is cast from uint to int for the exception. In an
                    // unchecked context, codes above int.MaxValue show as negative numbers.
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.UI.SnapMode));
            }
        }

        /// <summary>
        /// Maps a native edit handle code to the public EditHandleType. The code arrives as an int,
        /// and each accepted code is one bit, from 1 for TopLeft to 2048 for VertexEditHandle. For
        /// example, 128 gives BottomRight. A combined code such as 1 | 4 = 5 matches no case and
        /// throws. ToUGEditHandle and ToUGEditHandleOption return these same numbers in reverse.
        /// </summary>
        public static SuperMap.UI.EditHandleType ToEditHandleType(int value)
        {
            switch (value)
            {
                case 1:
                    return SuperMap.UI.EditHandleType.TopLeft;
                case 2:
                    return SuperMap.UI.EditHandleType.TopCenter;
                case 4:
                    return SuperMap.UI.EditHandleType.TopRight;
                case 8:
                    return SuperMap.UI.EditHandleType.CenterLeft;
                case 16:
                    return SuperMap.UI.EditHandleType.CenterRight;
                case 32:
                    return SuperMap.UI.EditHandleType.BottomLeft;
                case 64:
                    return SuperMap.UI.EditHandleType.BottomCenter;
                case 128:
                    return SuperMap.UI.EditHandleType.BottomRight;
                case 256:
                    return SuperMap.UI.EditHandleType.RotationHandle;
                case 512:
                    return SuperMap.UI.EditHandleType.RotationBase;
                case 1024:
                    return SuperMap.UI.EditHandleType.MoveHandle;
                case 2048:
                    return SuperMap.UI.EditHandleType.VertexEditHandle;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", value, typeof(SuperMap.UI.EditHandleType));
            }
        }

        /// <summary>
        /// Converts a public Action to the native UGMapUserAction. It is the inverse of ToAction
        /// for navigation, selection, the three theme-move actions and Swipe. Drawing, vectorizing
        /// and vertex actions throw here. For those, callers need ToUGEditShape, which yields an
        /// EditToolShape, or ToUGbilityAction, which yields an EditAccessibilityAction, because
        /// they are not native map user actions.
        /// </summary>
        public static UGC.UGDrawParamaters.UGMapUserAction ToUGAction(SuperMap.UI.Action action)
        {
            switch (action)
            {
                case SuperMap.UI.Action.ZoomIn:
                    return UGC.UGDrawParamaters.UGMapUserAction.ZoomIn;
                case SuperMap.UI.Action.ZoomOut:
                    return UGC.UGDrawParamaters.UGMapUserAction.ZoomOut;
                case SuperMap.UI.Action.ZoomFree:
                    return UGC.UGDrawParamaters.UGMapUserAction.ZoomFree;
                case SuperMap.UI.Action.Pan:
                    return UGC.UGDrawParamaters.UGMapUserAction.Pan;
                case SuperMap.UI.Action.Pan2:
                    return UGC.UGDrawParamaters.UGMapUserAction.Pan2;
                case SuperMap.UI.Action.ZoomFree2:
                    return UGC.UGDrawParamaters.UGMapUserAction.ZoomFree2;
                case SuperMap.UI.Action.Null:
                    return UGC.UGDrawParamaters.UGMapUserAction.Null;
                case SuperMap.UI.Action.Select:
                    return UGC.UGDrawParamaters.UGMapUserAction.Select;
                case SuperMap.UI.Action.Select2:
                    return UGC.UGDrawParamaters.UGMapUserAction.Select2;
                case SuperMap.UI.Action.SelectCircle:
                    return UGC.UGDrawParamaters.UGMapUserAction.SelectCircle;
                case SuperMap.UI.Action.SelectRegion:
                    return UGC.UGDrawParamaters.UGMapUserAction.SelectRegion;
                case SuperMap.UI.Action.SelectRectangle:
                    return UGC.UGDrawParamaters.UGMapUserAction.SelectRectangle;
                case SuperMap.UI.Action.SelectLine:
                    return UGC.UGDrawParamaters.UGMapUserAction.SelectLine;
                // The public move actions map to the native EditAction_ members with the same
                // meaning, so a round trip through ToAction returns the original value.
                case SuperMap.UI.Action.MoveThemeLabel:
                    return UGC.UGDrawParamaters.UGMapUserAction.EditAction_MOVETHEMELABEL;
                case SuperMap.UI.Action.MoveThemeGraph:
                    return UGC.UGDrawParamaters.UGMapUserAction.EditAction_MOVETHEMEGRAPH;
                case SuperMap.UI.Action.MoveThemeGraduateSymbol:
                    return UGC.UGDrawParamaters.UGMapUserAction.EditAction_MOVETHEMEGRADUATESYMBOL;
                // Each public creation, vectorizing, snap-picking and vertex action throws. Most
                // of them are converted by ToUGEditShape, and VertexEdit and VertexAdd by
                // ToUGbilityAction. The Polyline2… and Polygon2… variants listed here appear in
                // neither of those switches, so they throw in all three converters.
                case SuperMap.UI.Action.CreatePoint:
                case SuperMap.UI.Action.CreateLine:
                case SuperMap.UI.Action.CreateEllipseArc:
                case SuperMap.UI.Action.CreatePolyline:
                case SuperMap.UI.Action.CreateCurve:
                case SuperMap.UI.Action.CreateRectangle:
                case SuperMap.UI.Action.CreateRoundRectangle:
                case SuperMap.UI.Action.CreateParallelogram:
                case SuperMap.UI.Action.CreateCircle:
                case SuperMap.UI.Action.CreateEllipse:
                case SuperMap.UI.Action.CreateObliqueEllipse:
                case SuperMap.UI.Action.CreatePolygon:
                case SuperMap.UI.Action.CreateText:
                case SuperMap.UI.Action.CreateBSpline:
                case SuperMap.UI.Action.CreateAlongLineText:
                case SuperMap.UI.Action.CreateArc3P:
                case SuperMap.UI.Action.CreateCircle3P:
                case SuperMap.UI.Action.CreatePie:
                case SuperMap.UI.Action.CreateCircle2P:
                case SuperMap.UI.Action.CreateParallel:
                case SuperMap.UI.Action.VectorlizeLine:
                case SuperMap.UI.Action.VectorlizeLineBackward:
                case SuperMap.UI.Action.VectorlizeRegion:
                case SuperMap.UI.Action.CreateFreePolyline:
                case SuperMap.UI.Action.CreateCardinal:
                case SuperMap.UI.Action.PickSnapPoint:
                case SuperMap.UI.Action.CreatePolyline2Polyline:
                case SuperMap.UI.Action.CreatePolyline2FreePolyline:
                case SuperMap.UI.Action.CreatePolyline2Cardinal:
                case SuperMap.UI.Action.CreatePolygon2PolyLine:
                case SuperMap.UI.Action.CreatePolygon2FreePolyline:
                case SuperMap.UI.Action.CreatePolygon2Cardinal:
                case SuperMap.UI.Action.VertexEdit:
                case SuperMap.UI.Action.VertexAdd:
                case SuperMap.UI.Action.CreateNorthArrow:
                case SuperMap.UI.Action.CreateMapScale:
                case SuperMap.UI.Action.CreateGeoLegend:
                case SuperMap.UI.Action.CreateGeodesic:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Action", (int)action, typeof(SuperMap.UI.Action));
                // Swipe sits after the rejected group but converts normally, mirroring the Swipe
                // case in ToAction.
                case SuperMap.UI.Action.Swipe:
                    return UGC.UGDrawParamaters.UGMapUserAction.Swipe;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Action", (int)action, typeof(SuperMap.UI.Action));
            }
        }

        /// <summary>
        /// Returns named native members, unlike ToMapColorMode, which reads plain numbers 0 to 4.
        /// If the native enum's numbering ever changed, that method would need new literals, while
        /// this one would not.
        /// </summary>
        public static UGC.UGDrawParamaters.UGMapColorMode ToUGMapColorMode(MapColorMode mode)
        {
            switch (mode)
            {
                case MapColorMode.Default:
                    return UGC.UGDrawParamaters.UGMapColorMode.Default;
                case MapColorMode.BlackWhite:
                    return UGC.UGDrawParamaters.UGMapColorMode.BlackWhite;
                case MapColorMode.Gray:
                    return UGC.UGDrawParamaters.UGMapColorMode.Gray;
                case MapColorMode.BlackWhiteReverse:
                    return UGC.UGDrawParamaters.UGMapColorMode.BlackWhiteReverse;
                case MapColorMode.OnlyBlackWhiteReverse:
                    return UGC.UGDrawParamaters.UGMapColorMode.OnlyBlackWhiteReverse;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(MapColorMode));
            }
        }

        /// <summary>
        /// Converts a public ThemeType to the native theme kind. Nine kinds keep their names.
        /// Image, Grid, Lable3D and Theme3DLable throw, so code that creates or changes a theme of
        /// those kinds cannot send the type through here. ToThemeType rejects the same native kinds
        /// coming back.
        /// </summary>
        public static UGC.UGTheme.UGThemeType ToUGThemeType(ThemeType type)
        {
            switch (type)
            {
                case ThemeType.Unique:
                    return UGC.UGTheme.UGThemeType.Unique;
                case ThemeType.Range:
                    return UGC.UGTheme.UGThemeType.Range;
                case ThemeType.Graph:
                    return UGC.UGTheme.UGThemeType.Graph;
                case ThemeType.GraduatedSymbol:
                    return UGC.UGTheme.UGThemeType.GraduatedSymbol;
                case ThemeType.DotDensity:
                    return UGC.UGTheme.UGThemeType.DotDensity;
                // Public Image and Grid have no native counterpart reachable through this table.
                // The matching native members are rejected in ToThemeType as well.
                case ThemeType.Image:
                case ThemeType.Grid:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeType));
                case ThemeType.Label:
                    return UGC.UGTheme.UGThemeType.Label;
                case ThemeType.Custom:
                    return UGC.UGTheme.UGThemeType.Custom;
                // Both three-dimensional label kinds are rejected. The native Lable3D is likewise
                // rejected on the way back in ToThemeType.
                case ThemeType.Lable3D:
                case ThemeType.Theme3DLable:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeType));
                case ThemeType.GridUnique:
                    return UGC.UGTheme.UGThemeType.GridUnique;
                case ThemeType.GridRange:
                    return UGC.UGTheme.UGThemeType.GridRange;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeType));
            }
        }

        /// <summary>
        /// Inverse of ToRangeMode, with the same seven pairs. RangeMode.None becomes the native
        /// NULL classification, so "no classification" can be written as well as read.
        /// </summary>
        public static UGC.UGTheme.UGClassType ToUGRangMode(RangeMode mode)
        {
            switch (mode)
            {
                case RangeMode.EqualInterval:
                    return UGC.UGTheme.UGClassType.EqualInterval;
                case RangeMode.SquareRoot:
                    return UGC.UGTheme.UGClassType.SquareRoot;
                case RangeMode.StdDeviation:
                    return UGC.UGTheme.UGClassType.StdDeviation;
                case RangeMode.Logarithm:
                    return UGC.UGTheme.UGClassType.Logarithm;
                case RangeMode.Quantile:
                    return UGC.UGTheme.UGClassType.Quantile;
                case RangeMode.CustomInterval:
                    return UGC.UGTheme.UGClassType.CustomInterval;
                case RangeMode.None:
                    return UGC.UGTheme.UGClassType.NULL;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(RangeMode));
            }
        }

        /// <summary>
        /// Inverse of ToLabelBackShape for the seven public shapes. Marker becomes LBT_CIRCLE.
        /// Because LabelBackShape has no other members listed, none of the extra native shapes
        /// rejected in ToLabelBackShape can be produced from the public side.
        /// </summary>
        public static UGC.UGThemeLabel.UGLabelBackType ToUGLabelBackType(LabelBackShape shape)
        {
            switch (shape)
            {
                case LabelBackShape.None:
                    return UGC.UGThemeLabel.UGLabelBackType.LBT_NONE;
                case LabelBackShape.Rect:
                    return UGC.UGThemeLabel.UGLabelBackType.LBT_RECT;
                case LabelBackShape.RoundRect:
                    return UGC.UGThemeLabel.UGLabelBackType.LBT_ROUNDRECT;
                case LabelBackShape.Ellipse:
                    return UGC.UGThemeLabel.UGLabelBackType.LBT_ELLIPSE;
                case LabelBackShape.Diamond:
                    return UGC.UGThemeLabel.UGLabelBackType.LBT_DIAMOND;
                case LabelBackShape.Triangle:
                    return UGC.UGThemeLabel.UGLabelBackType.LBT_TRIANGLE;
                case LabelBackShape.Marker:
                    return UGC.UGThemeLabel.UGLabelBackType.LBT_CIRCLE;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("shape", (int)shape, typeof(LabelBackShape));
            }
        }

        /// <summary>
        /// Inverse of ToOverLengthLabelMode. None becomes the native Null, and NewLine becomes
        /// Newline.
        /// </summary>
        public static UGC.UGThemeLabel.UGLabelOverLengthMode ToUGOverLengthLabelMode(OverLengthLabelMode mode)
        {
            switch (mode)
            {
                case OverLengthLabelMode.None:
                    return UGC.UGThemeLabel.UGLabelOverLengthMode.Null;
                case OverLengthLabelMode.Omit:
                    return UGC.UGThemeLabel.UGLabelOverLengthMode.Omit;
                case OverLengthLabelMode.NewLine:
                    return UGC.UGThemeLabel.UGLabelOverLengthMode.Newline;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(OverLengthLabelMode));
            }
        }

        /// <summary>
        /// Inverse of ToSelectionMode, with the same three pairs and the same exception for any
        /// unlisted value.
        /// </summary>
        public static UGC.UGMapWnd.UGSelectionMode ToUGSelectionMode(SuperMap.UI.SelectionMode mode)
        {
            switch (mode)
            {
                case SuperMap.UI.SelectionMode.ContainInnerPoint:
                    return UGC.UGMapWnd.UGSelectionMode.ContainInnerPoint;
                case SuperMap.UI.SelectionMode.Intersect:
                    return UGC.UGMapWnd.UGSelectionMode.Intersect;
                case SuperMap.UI.SelectionMode.ContainObject:
                    return UGC.UGMapWnd.UGSelectionMode.ContainObject;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(SuperMap.UI.SelectionMode));
            }
        }

        /// <summary>
        /// Converts a native chart kind to the public ThemeGraphType through a fixed pairing table.
        /// The native and public names in each pair do not always match: for example, PIECHART
        /// pairs with Area, RING with Step, PIE3DCHART with Pie and RING3DCHART with Pie3D.
        /// ToUGGraphType uses exactly the same pairs in reverse, so each listed value round-trips
        /// unchanged. A pair must be changed in both methods together, or a theme read and written
        /// back will change its chart kind.
        /// </summary>
        public static ThemeGraphType ToThemeGraphType(UGC.UGGraph.UGGraphType type)
        {
            switch (type)
            {
                case UGC.UGGraph.UGGraphType.PIECHART:
                    return ThemeGraphType.Area;
                case UGC.UGGraph.UGGraphType.RING:
                    return ThemeGraphType.Step;
                case UGC.UGGraph.UGGraphType.LINECHART:
                    return ThemeGraphType.Line;
                case UGC.UGGraph.UGGraphType.POINTCHART:
                    return ThemeGraphType.Point;
                case UGC.UGGraph.UGGraphType.BARCHART:
                    return ThemeGraphType.Bar;
                case UGC.UGGraph.UGGraphType.BAR3DCHART:
                    return ThemeGraphType.Bar3D;
                case UGC.UGGraph.UGGraphType.PIE3DCHART:
                    return ThemeGraphType.Pie;
                case UGC.UGGraph.UGGraphType.RING3DCHART:
                    return ThemeGraphType.Pie3D;
                case UGC.UGGraph.UGGraphType.ROSE:
                    return ThemeGraphType.Rose;
                case UGC.UGGraph.UGGraphType.ROSE3D:
                    return ThemeGraphType.Rose3D;
                // The native point-line charts, flat and 3D, have no public member. ToUGGraphType
                // never returns them, so these only reach this method through native data and
                // throw.
                case UGC.UGGraph.UGGraphType.POINTLINECHART:
                case UGC.UGGraph.UGGraphType.POINTLINE3DCHART:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeGraphType));
                case UGC.UGGraph.UGGraphType.STACKBARCHART:
                    return ThemeGraphType.StackedBar;
                case UGC.UGGraph.UGGraphType.STACKBAR3DCHART:
                    return ThemeGraphType.StackedBar3D;
                case UGC.UGGraph.UGGraphType.RINGCHART:
                    return ThemeGraphType.Ring;

                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeGraphType));
            }
        }

        /// <summary>
        /// Inverse of ToThemeGraphType, with the same thirteen pairs. For example, Step becomes the
        /// native RING and Pie becomes PIE3DCHART. The default throws for any unlisted public
        /// value.
        /// </summary>
        public static UGC.UGGraph.UGGraphType ToUGGraphType(ThemeGraphType type)
        {
            switch (type)
            {
                case ThemeGraphType.Area:
                    return UGC.UGGraph.UGGraphType.PIECHART;
                case ThemeGraphType.Step:
                    return UGC.UGGraph.UGGraphType.RING;
                case ThemeGraphType.Line:
                    return UGC.UGGraph.UGGraphType.LINECHART;
                case ThemeGraphType.Point:
                    return UGC.UGGraph.UGGraphType.POINTCHART;
                case ThemeGraphType.Bar:
                    return UGC.UGGraph.UGGraphType.BARCHART;
                case ThemeGraphType.Bar3D:
                    return UGC.UGGraph.UGGraphType.BAR3DCHART;
                case ThemeGraphType.Pie:
                    return UGC.UGGraph.UGGraphType.PIE3DCHART;
                case ThemeGraphType.Pie3D:
                    return UGC.UGGraph.UGGraphType.RING3DCHART;
                case ThemeGraphType.Rose:
                    return UGC.UGGraph.UGGraphType.ROSE;
                case ThemeGraphType.Rose3D:
                    return UGC.UGGraph.UGGraphType.ROSE3D;
                case ThemeGraphType.StackedBar:
                    return UGC.UGGraph.UGGraphType.STACKBARCHART;
                case ThemeGraphType.StackedBar3D:
                    return UGC.UGGraph.UGGraphType.STACKBAR3DCHART;
                case ThemeGraphType.Ring:
                    return UGC.UGGraph.UGGraphType.RINGCHART;

                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(ThemeGraphType));
            }
        }

        /// <summary>
        /// Converts a public graduated-symbol scaling mode (Constant, SquareRoot or Logarithm) to
        /// the native enum with the same names. ToThemeGraduatedMode is the exact inverse.
        /// </summary>
        public static UGC.UGTheme.UGThemeGraduatedMode ToUGThemeGraduatedMode(GraduatedMode mode)
        {
            switch (mode)
            {
                case GraduatedMode.Constant:
                    return UGC.UGTheme.UGThemeGraduatedMode.Constant;
                case GraduatedMode.SquareRoot:
                    return UGC.UGTheme.UGThemeGraduatedMode.SquareRoot;
                case GraduatedMode.Logarithm:
                    return UGC.UGTheme.UGThemeGraduatedMode.Logarithm;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(GraduatedMode));
            }
        }

        /// <summary>
        /// Inverse of ToUGThemeGraduatedMode. Any native value beyond these three throws rather
        /// than defaulting to Constant.
        /// </summary>
        public static GraduatedMode ToThemeGraduatedMode(UGC.UGTheme.UGThemeGraduatedMode mode)
        {
            switch (mode)
            {
                case UGC.UGTheme.UGThemeGraduatedMode.Constant:
                    return GraduatedMode.Constant;
                case UGC.UGTheme.UGThemeGraduatedMode.SquareRoot:
                    return GraduatedMode.SquareRoot;
                case UGC.UGTheme.UGThemeGraduatedMode.Logarithm:
                    return GraduatedMode.Logarithm;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(GraduatedMode));
            }
        }

        /// <summary>
        /// Converts a public chart-label text format to the native enum. The five formats (percent,
        /// value, caption, and caption combined with percent or with value) keep their names.
        /// ToThemeGraphTextFormat is the exact inverse.
        /// </summary>
        public static UGC.UGGraph.UGGraphTextFormat ToUGGraphTextFormat(ThemeGraphTextFormat mode)
        {
            switch (mode)
            {
                case ThemeGraphTextFormat.Percent:
                    return UGC.UGGraph.UGGraphTextFormat.Percent;
                case ThemeGraphTextFormat.Value:
                    return UGC.UGGraph.UGGraphTextFormat.Value;
                case ThemeGraphTextFormat.Caption:
                    return UGC.UGGraph.UGGraphTextFormat.Caption;
                case ThemeGraphTextFormat.CaptionPercent:
                    return UGC.UGGraph.UGGraphTextFormat.CaptionPercent;
                case ThemeGraphTextFormat.CaptionValue:
                    return UGC.UGGraph.UGGraphTextFormat.CaptionValue;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(ThemeGraphTextFormat));
            }
        }

        /// <summary>
        /// Inverse of ToUGGraphTextFormat. A native format with no public member throws.
        /// </summary>
        public static ThemeGraphTextFormat ToThemeGraphTextFormat(UGC.UGGraph.UGGraphTextFormat mode)
        {
            switch (mode)
            {
                case UGC.UGGraph.UGGraphTextFormat.Percent:
                    return ThemeGraphTextFormat.Percent;
                case UGC.UGGraph.UGGraphTextFormat.Value:
                    return ThemeGraphTextFormat.Value;
                case UGC.UGGraph.UGGraphTextFormat.Caption:
                    return ThemeGraphTextFormat.Caption;
                case UGC.UGGraph.UGGraphTextFormat.CaptionPercent:
                    return ThemeGraphTextFormat.CaptionPercent;
                case UGC.UGGraph.UGGraphTextFormat.CaptionValue:
                    return ThemeGraphTextFormat.CaptionValue;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(ThemeGraphTextFormat));
            }
        }

        /// <summary>
        /// Maps the native along-line language setting to the public AlongLineCulture. Only English
        /// and Chinese are accepted, and any other native value throws. ToUGAlongLanguageCustom is
        /// the inverse.
        /// </summary>
        public static AlongLineCulture ToAlongLineCulture(UGC.UGThemeLabel.AlongLanguageCustom custom)
        {
            switch (custom)
            {
                case UGC.UGThemeLabel.AlongLanguageCustom.ENGLISH:
                    return AlongLineCulture.English;
                case UGC.UGThemeLabel.AlongLanguageCustom.CHINESE:
                    return AlongLineCulture.Chinese;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("custom", (int)custom, typeof(AlongLineCulture));
            }
        }

        /// <summary>
        /// Inverse of ToAlongLineCulture for the same two cultures.
        /// </summary>
        public static UGC.UGThemeLabel.AlongLanguageCustom ToUGAlongLanguageCustom(AlongLineCulture custom)
        {
            switch (custom)
            {
                case AlongLineCulture.English:
                    return UGC.UGThemeLabel.AlongLanguageCustom.ENGLISH;
                case AlongLineCulture.Chinese:
                    return UGC.UGThemeLabel.AlongLanguageCustom.CHINESE;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("custom", (int)custom, typeof(AlongLineCulture));
            }
        }

        /// <summary>
        /// Maps the native along-line label direction to the public AlongLineDirection. NORMAL
        /// becomes AlongLineNormal. The four corner-to-corner directions keep their meaning, for
        /// example LEFTTOP_TO_RIGHTBOTTOM becomes LeftTopToRightBottom. ToUGLabelLineDirection
        /// holds the same five pairs in reverse.
        /// </summary>
        public static AlongLineDirection ToAlongLineDirection(UGC.UGThemeLabel.LabelLineDirection direction)
        {
            switch (direction)
            {
                case UGC.UGThemeLabel.LabelLineDirection.NORMAL:
                    return AlongLineDirection.AlongLineNormal;
                case UGC.UGThemeLabel.LabelLineDirection.LEFTTOP_TO_RIGHTBOTTOM:
                    return AlongLineDirection.LeftTopToRightBottom;
                case UGC.UGThemeLabel.LabelLineDirection.RIGHTTOP_TO_LEFTBOTTOM:
                    return AlongLineDirection.RightTopToLeftBottom;
                case UGC.UGThemeLabel.LabelLineDirection.LEFTBOTTOM_TO_RIGHTTOP:
                    return AlongLineDirection.LeftBottomToRightTop;
                case UGC.UGThemeLabel.LabelLineDirection.RIGHTBOTTOM_TO_LEFTTOP:
                    return AlongLineDirection.RightBottomToLeftTop;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("direction", (int)direction, typeof(AlongLineDirection));
            }
        }

        /// <summary>
        /// Inverse of ToAlongLineDirection. AlongLineNormal becomes NORMAL, and each
        /// corner-to-corner direction keeps its pairing.
        /// </summary>
        public static UGC.UGThemeLabel.LabelLineDirection ToUGLabelLineDirection(AlongLineDirection direction)
        {
            switch (direction)
            {
                case AlongLineDirection.AlongLineNormal:
                    return UGC.UGThemeLabel.LabelLineDirection.NORMAL;
                case AlongLineDirection.LeftTopToRightBottom:
                    return UGC.UGThemeLabel.LabelLineDirection.LEFTTOP_TO_RIGHTBOTTOM;
                case AlongLineDirection.RightTopToLeftBottom:
                    return UGC.UGThemeLabel.LabelLineDirection.RIGHTTOP_TO_LEFTBOTTOM;
                case AlongLineDirection.LeftBottomToRightTop:
                    return UGC.UGThemeLabel.LabelLineDirection.LEFTBOTTOM_TO_RIGHTTOP;
                case AlongLineDirection.RightBottomToLeftTop:
                    return UGC.UGThemeLabel.LabelLineDirection.RIGHTBOTTOM_TO_LEFTTOP;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("direction", (int)direction, typeof(AlongLineDirection));
            }
        }

        /// <summary>
        /// Maps the native along-line drawing mode to the public enum. PERWORD and PERWORD_A become
        /// EachWord and EachWord_A, while COMPATIBLE and the two WHOLEWORD modes keep their names.
        /// ToUGAlongLineDrawingMode holds the same five pairs in reverse.
        /// </summary>
        public static AlongLineDrawingMode ToAlongLineDrawingMode(UGC.UGThemeLabel.UGAlongLineDrawingMode drawingMode)
        {
            switch (drawingMode)
            {
                case UGC.UGThemeLabel.UGAlongLineDrawingMode.COMPATIBLE:
                    return AlongLineDrawingMode.Compatible;
                case UGC.UGThemeLabel.UGAlongLineDrawingMode.WHOLEWORD:
                    return AlongLineDrawingMode.WholeWord;
                case UGC.UGThemeLabel.UGAlongLineDrawingMode.PERWORD:
                    return AlongLineDrawingMode.EachWord;
                case UGC.UGThemeLabel.UGAlongLineDrawingMode.PERWORD_A:
                    return AlongLineDrawingMode.EachWord_A;
                case UGC.UGThemeLabel.UGAlongLineDrawingMode.WHOLEWORD_A:
                    return AlongLineDrawingMode.WholeWord_A;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("DrawingMode", (int)drawingMode, typeof(AlongLineDrawingMode));
            }
        }

        /// <summary>
        /// Inverse of ToAlongLineDrawingMode. EachWord and EachWord_A become the native PERWORD and
        /// PERWORD_A.
        /// </summary>
        public static UGC.UGThemeLabel.UGAlongLineDrawingMode ToUGAlongLineDrawingMode(AlongLineDrawingMode drawingMode)
        {
            switch (drawingMode)
            {
                case AlongLineDrawingMode.Compatible:
                    return UGC.UGThemeLabel.UGAlongLineDrawingMode.COMPATIBLE;
                case AlongLineDrawingMode.WholeWord:
                    return UGC.UGThemeLabel.UGAlongLineDrawingMode.WHOLEWORD;
                case AlongLineDrawingMode.EachWord:
                    return UGC.UGThemeLabel.UGAlongLineDrawingMode.PERWORD;
                case AlongLineDrawingMode.EachWord_A:
                    return UGC.UGThemeLabel.UGAlongLineDrawingMode.PERWORD_A;
                case AlongLineDrawingMode.WholeWord_A:
                    return UGC.UGThemeLabel.UGAlongLineDrawingMode.WHOLEWORD_A;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("DrawingMode", (int)drawingMode, typeof(AlongLineDrawingMode));
            }
        }

        /// <summary>
        /// Returns the native bit code for one public edit handle as an int. Each handle gets its
        /// own bit, from 0x1 for TopLeft to 0x800 for VertexEditHandle. For example, BottomRight
        /// gives 0x80 (128), and ToEditHandleType(128) gives BottomRight back. ToUGEditHandle
        /// returns the same number for every member, so the two tables must stay identical if one
        /// is changed. Only one handle is converted per call, so a caller that needs several
        /// handles must combine the returned bits itself.
        /// </summary>
        public static int ToUGEditHandleOption(SuperMap.UI.EditHandleType options)
        {
            switch (options)
            {
                case SuperMap.UI.EditHandleType.TopLeft:
                    return 0x1;
                case SuperMap.UI.EditHandleType.TopCenter:
                    return 0x2;
                case SuperMap.UI.EditHandleType.TopRight:
                    return 0x4;
                case SuperMap.UI.EditHandleType.CenterLeft:
                    return 0x8;
                case SuperMap.UI.EditHandleType.CenterRight:
                    return 0x10;
                case SuperMap.UI.EditHandleType.BottomLeft:
                    return 0x20;
                case SuperMap.UI.EditHandleType.BottomCenter:
                    return 0x40;
                case SuperMap.UI.EditHandleType.BottomRight:
                    return 0x80;
                case SuperMap.UI.EditHandleType.RotationHandle:
                    return 0x100;
                case SuperMap.UI.EditHandleType.RotationBase:
                    return 0x200;
                case SuperMap.UI.EditHandleType.MoveHandle:
                    return 0x400;
                case SuperMap.UI.EditHandleType.VertexEditHandle:
                    return 0x800;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("options", (int)options, typeof(SuperMap.UI.EditHandleType));
            }
        }

        /// <summary>
        /// Returns the native bit code for one public snap mode, from 1 for PointOnEndpoint to
        /// 0x400 for LineWithPerpendicular. These are the same codes that ToSnapMode accepts, so
        /// each listed mode round-trips. For example, LineWithVertical gives 0x100, and
        /// ToSnapMode(0x100) gives LineWithVertical.
        /// </summary>
        public static uint ToUGSnapMode(SuperMap.UI.SnapMode value)
        {
            switch (value)
            {
                case SuperMap.UI.SnapMode.PointOnEndpoint:
                    return 1;
                case SuperMap.UI.SnapMode.PointOnPoint:
                    return 2;
                case SuperMap.UI.SnapMode.PointOnLine:
                    return 4;
                case SuperMap.UI.SnapMode.PointOnMidpoint:
                    return 8;
                case SuperMap.UI.SnapMode.PointOnExtension:
                    return 0x10;
                case SuperMap.UI.SnapMode.LineWithFixedAngle:
                    return 0x20;
                case SuperMap.UI.SnapMode.LineWithFixedLength:
                    return 0x40;
                case SuperMap.UI.SnapMode.LineWithHorizontal:
                    return 0x80;
                case SuperMap.UI.SnapMode.LineWithVertical:
                    return 0x100;
                case SuperMap.UI.SnapMode.LineWithParallel:
                    return 0x200;
                case SuperMap.UI.SnapMode.LineWithPerpendicular:
                    return 0x400;
                // Unlike every other converter here, an unlisted value does not throw; it becomes
                // 0. ToSnapMode itself rejects 0, so such a value cannot be converted back.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts a public drawing or vectorizing Action to the native EditToolShape used by the
        /// editing tools. This is the path for the creation actions that ToUGAction rejects. For
        /// example, CreateArc3P becomes DrawArc3PonArc and VectorlizeLine becomes VectorizeLine.
        /// Navigation, selection, vertex and Polyline2…/Polygon2… actions are not listed and throw.
        /// The exception names the public Action type, because the input is what was rejected.
        /// </summary>
        public static UGC.UGEditType.EditToolShape ToUGEditShape(SuperMap.UI.Action value)
        {
            switch (value)
            {
                case SuperMap.UI.Action.CreatePoint:
                    return UGC.UGEditType.EditToolShape.DrawPoint;
                case SuperMap.UI.Action.CreateLine:
                    return UGC.UGEditType.EditToolShape.DrawLine;
                case SuperMap.UI.Action.CreateEllipseArc:
                    return UGC.UGEditType.EditToolShape.DrawEllipseArc;
                case SuperMap.UI.Action.CreatePolyline:
                    return UGC.UGEditType.EditToolShape.DrawPolyline;
                case SuperMap.UI.Action.CreateCurve:
                    return UGC.UGEditType.EditToolShape.DrawCurve;
                case SuperMap.UI.Action.CreateRectangle:
                    return UGC.UGEditType.EditToolShape.DrawRectangle;
                case SuperMap.UI.Action.CreateRoundRectangle:
                    return UGC.UGEditType.EditToolShape.DrawRoundRectangle;
                case SuperMap.UI.Action.CreateParallelogram:
                    return UGC.UGEditType.EditToolShape.DrawParallelgram;
                case SuperMap.UI.Action.CreateCircle:
                    return UGC.UGEditType.EditToolShape.DrawCircle;
                case SuperMap.UI.Action.CreateEllipse:
                    return UGC.UGEditType.EditToolShape.DrawEllipse;
                case SuperMap.UI.Action.CreateObliqueEllipse:
                    return UGC.UGEditType.EditToolShape.DrawObliqueEllipse;
                case SuperMap.UI.Action.CreatePolygon:
                    return UGC.UGEditType.EditToolShape.DrawPolygon;
                case SuperMap.UI.Action.CreateText:
                    return UGC.UGEditType.EditToolShape.DrawText;
                case SuperMap.UI.Action.CreateBSpline:
                    return UGC.UGEditType.EditToolShape.DrawBSpline;
                case SuperMap.UI.Action.CreateAlongLineText:
                    return UGC.UGEditType.EditToolShape.DrawAlongLineText;
                case SuperMap.UI.Action.CreateArc3P:
                    return UGC.UGEditType.EditToolShape.DrawArc3PonArc;
                case SuperMap.UI.Action.CreateCircle3P:
                    return UGC.UGEditType.EditToolShape.DrawCircle3PonArc;
                case SuperMap.UI.Action.CreatePie:
                    return UGC.UGEditType.EditToolShape.DrawPie;
                case SuperMap.UI.Action.CreateCircle2P:
                    return UGC.UGEditType.EditToolShape.DrawCircle2P;
                case SuperMap.UI.Action.CreateParallel:
                    return UGC.UGEditType.EditToolShape.DrawParallel;
                case SuperMap.UI.Action.VectorlizeLine:
                    return UGC.UGEditType.EditToolShape.VectorizeLine;
                case SuperMap.UI.Action.VectorlizeLineBackward:
                    return UGC.UGEditType.EditToolShape.VectorizeLineBackward;
                case SuperMap.UI.Action.VectorlizeRegion:
                    return UGC.UGEditType.EditToolShape.VectorizeRegion;
                case SuperMap.UI.Action.CreateFreePolyline:
                    return UGC.UGEditType.EditToolShape.DrawFreePolyline;
                case SuperMap.UI.Action.CreateCardinal:
                    return UGC.UGEditType.EditToolShape.DrawCardinal;
                case SuperMap.UI.Action.PickSnapPoint:
                    return UGC.UGEditType.EditToolShape.PickSnapPoint;
                case SuperMap.UI.Action.CreateNorthArrow:
                    return UGC.UGEditType.EditToolShape.DrawNorthArrow;
                case SuperMap.UI.Action.CreateMapScale:
                    return UGC.UGEditType.EditToolShape.DrawMapScale;
                case SuperMap.UI.Action.CreateGeoLegend:
                    return UGC.UGEditType.EditToolShape.DrawGeoLegend;
                case SuperMap.UI.Action.CreateGeodesic:
                    return UGC.UGEditType.EditToolShape.DrawGeodesic;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.UI.Action));
            }
        }

        /// <summary>
        /// Converts the two vertex actions, VertexEdit and VertexAdd, to the native
        /// EditAccessibilityAction. Every other Action throws, including the drawing actions
        /// handled by ToUGEditShape. Callers must therefore choose among ToUGAction, ToUGEditShape
        /// and this method according to the kind of action.
        /// </summary>
        public static UGC.UGEditType.EditAccessibilityAction ToUGbilityAction(SuperMap.UI.Action value)
        {
            switch (value)
            {
                case SuperMap.UI.Action.VertexEdit:
                    return UGC.UGEditType.EditAccessibilityAction.VertexEdit;
                case SuperMap.UI.Action.VertexAdd:
                    return UGC.UGEditType.EditAccessibilityAction.VertexAdd;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.UI.Action));
            }
        }

        /// <summary>
        /// Gives the same bit codes as ToUGEditHandleOption, one bit per handle from 0x1 to 0x800.
        /// For example, RotationHandle gives 0x100 (256), which ToEditHandleType maps back to
        /// RotationHandle. An unlisted value throws.
        /// </summary>
        public static int ToUGEditHandle(SuperMap.UI.EditHandleType value)
        {
            switch (value)
            {
                case SuperMap.UI.EditHandleType.TopLeft:
                    return 0x1;
                case SuperMap.UI.EditHandleType.TopCenter:
                    return 0x2;
                case SuperMap.UI.EditHandleType.TopRight:
                    return 0x4;
                case SuperMap.UI.EditHandleType.CenterLeft:
                    return 0x8;
                case SuperMap.UI.EditHandleType.CenterRight:
                    return 0x10;
                case SuperMap.UI.EditHandleType.BottomLeft:
                    return 0x20;
                case SuperMap.UI.EditHandleType.BottomCenter:
                    return 0x40;
                case SuperMap.UI.EditHandleType.BottomRight:
                    return 0x80;
                case SuperMap.UI.EditHandleType.RotationHandle:
                    return 0x100;
                case SuperMap.UI.EditHandleType.RotationBase:
                    return 0x200;
                case SuperMap.UI.EditHandleType.MoveHandle:
                    return 0x400;
                case SuperMap.UI.EditHandleType.VertexEditHandle:
                    return 0x800;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.UI.EditHandleType));
            }
        }

        /// <summary>
        /// Converts the public map grid style (Grid, Cross or Point) to the native enum with the
        /// same names. ToGridType is the exact inverse.
        /// </summary>
        public static UGC.UGMap.UGGridType ToUGGridType(GridType value)
        {
            switch (value)
            {
                case GridType.Grid:
                    return UGC.UGMap.UGGridType.Grid;
                case GridType.Cross:
                    return UGC.UGMap.UGGridType.Cross;
                case GridType.Point:
                    return UGC.UGMap.UGGridType.Point;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(GridType));
            }
        }

        /// <summary>
        /// Inverse of ToUGGridType for the same three styles. Any other native value throws.
        /// </summary>
        public static GridType ToGridType(UGC.UGMap.UGGridType value)
        {
            switch (value)
            {
                case UGC.UGMap.UGGridType.Grid:
                    return GridType.Grid;
                case UGC.UGMap.UGGridType.Cross:
                    return GridType.Cross;
                case UGC.UGMap.UGGridType.Point:
                    return GridType.Point;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(GridType));
            }
        }

        /// <summary>
        /// Converts one of nine public text anchor positions to the native time-text position. The
        /// positions form a three-by-three layout (top, center and bottom rows, each with left,
        /// center and right), and every name is kept. ToTextPosition holds the same nine pairs in
        /// reverse.
        /// </summary>
        public static UGC.UGMap.UGTimeTextPosition ToUGTimeTextPosition(TextPosition value)
        {
            switch (value)
            {
                case TextPosition.TopLeft:
                    return UGC.UGMap.UGTimeTextPosition.TopLeft;
                case TextPosition.TopCenter:
                    return UGC.UGMap.UGTimeTextPosition.TopCenter;
                case TextPosition.TopRight:
                    return UGC.UGMap.UGTimeTextPosition.TopRight;
                case TextPosition.CenterLeft:
                    return UGC.UGMap.UGTimeTextPosition.CenterLeft;
                case TextPosition.Center:
                    return UGC.UGMap.UGTimeTextPosition.Center;
                case TextPosition.CenterRight:
                    return UGC.UGMap.UGTimeTextPosition.CenterRight;
                case TextPosition.BottomLeft:
                    return UGC.UGMap.UGTimeTextPosition.BottomLeft;
                case TextPosition.BottomCenter:
                    return UGC.UGMap.UGTimeTextPosition.BottomCenter;
                case TextPosition.BottomRight:
                    return UGC.UGMap.UGTimeTextPosition.BottomRight;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(GridType));
            }
        }

        /// <summary>
        /// Inverse of ToUGTimeTextPosition for the same nine positions.
        /// </summary>
        public static TextPosition ToTextPosition(UGC.UGMap.UGTimeTextPosition value)
        {
            switch (value)
            {
                case UGC.UGMap.UGTimeTextPosition.TopLeft:
                    return TextPosition.TopLeft;
                case UGC.UGMap.UGTimeTextPosition.TopCenter:
                    return TextPosition.TopCenter;
                case UGC.UGMap.UGTimeTextPosition.TopRight:
                    return TextPosition.TopRight;
                case UGC.UGMap.UGTimeTextPosition.CenterLeft:
                    return TextPosition.CenterLeft;
                case UGC.UGMap.UGTimeTextPosition.Center:
                    return TextPosition.Center;
                case UGC.UGMap.UGTimeTextPosition.CenterRight:
                    return TextPosition.CenterRight;
                case UGC.UGMap.UGTimeTextPosition.BottomLeft:
                    return TextPosition.BottomLeft;
                case UGC.UGMap.UGTimeTextPosition.BottomCenter:
                    return TextPosition.BottomCenter;
                case UGC.UGMap.UGTimeTextPosition.BottomRight:
                    return TextPosition.BottomRight;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(GridType));
            }
        }

        /// <summary>
        /// Converts a public alignment command to the native align type. HorizontalMiddles and
        /// VerticalMiddles become the native HorizontalCenters and VerticalCenters, and the other
        /// six keep their names. ToElementsAlignment uses the same eight pairs in reverse.
        /// </summary>
        public static UGC.UGAlignType ToUGElementsAlignment(SuperMap.UI.ElementsAlignment value)
        {
            switch (value)
            {
                case SuperMap.UI.ElementsAlignment.Lefts:
                    return UGC.UGAlignType.Lefts;
                case SuperMap.UI.ElementsAlignment.Rights:
                    return UGC.UGAlignType.Rights;
                case SuperMap.UI.ElementsAlignment.Tops:
                    return UGC.UGAlignType.Tops;
                case SuperMap.UI.ElementsAlignment.Bottoms:
                    return UGC.UGAlignType.Bottoms;
                case SuperMap.UI.ElementsAlignment.HorizontalMiddles:
                    return UGC.UGAlignType.HorizontalCenters;
                case SuperMap.UI.ElementsAlignment.VerticalMiddles:
                    return UGC.UGAlignType.VerticalCenters;
                case SuperMap.UI.ElementsAlignment.CenterHorizontal:
                    return UGC.UGAlignType.CenterHorizontal;
                case SuperMap.UI.ElementsAlignment.CenterVertical:
                    return UGC.UGAlignType.CenterVertical;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.UI.ElementsAlignment));
            }
        }

        /// <summary>
        /// Inverse of ToUGElementsAlignment for its eight pairs. HorizontalCenters and
        /// VerticalCenters become the public …Middles members.
        /// </summary>
        public static SuperMap.UI.ElementsAlignment ToElementsAlignment(UGC.UGAlignType value)
        {
            switch (value)
            {
                case UGC.UGAlignType.Lefts:
                    return SuperMap.UI.ElementsAlignment.Lefts;
                case UGC.UGAlignType.Rights:
                    return SuperMap.UI.ElementsAlignment.Rights;
                case UGC.UGAlignType.Tops:
                    return SuperMap.UI.ElementsAlignment.Tops;
                case UGC.UGAlignType.Bottoms:
                    return SuperMap.UI.ElementsAlignment.Bottoms;
                // The native Horizontals, Verticals and Groups modes have no public counterpart
                // and throw. Because ToUGElementsAlignment never produces them, they can only
                // arrive from native data.
                case UGC.UGAlignType.Horizontals:
                case UGC.UGAlignType.Verticals:
                case UGC.UGAlignType.Groups:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.UI.ElementsAlignment));

                case UGC.UGAlignType.HorizontalCenters:
                    return SuperMap.UI.ElementsAlignment.HorizontalMiddles;
                case UGC.UGAlignType.VerticalCenters:
                    return SuperMap.UI.ElementsAlignment.VerticalMiddles;
                case UGC.UGAlignType.CenterHorizontal:
                    return SuperMap.UI.ElementsAlignment.CenterHorizontal;
                case UGC.UGAlignType.CenterVertical:
                    return SuperMap.UI.ElementsAlignment.CenterVertical;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.UI.ElementsAlignment));
            }
        }


        /// <summary>
        /// One-way conversion of the public MapToolkit.ConvertOption: theme labels only, text layer
        /// only, or all. The three members map by name to the native option, and any other value
        /// throws. No method here converts the native option back.
        /// </summary>
        public static UGC.UGMapToolkit.UGConvertOption ToUGConvertOption(MapToolkit.ConvertOption value)
        {
            switch (value)
            {
                case MapToolkit.ConvertOption.ThemeLabelOnly:
                    return UGC.UGMapToolkit.UGConvertOption.ThemeLabelOnly;
                case MapToolkit.ConvertOption.TextLayerOnly:
                    return UGC.UGMapToolkit.UGConvertOption.TextLayerOnly;
                case MapToolkit.ConvertOption.All:
                    return UGC.UGMapToolkit.UGConvertOption.All;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(MapToolkit.ConvertOption));
            }
        }


        /// <summary>
        /// Maps the native symbol avoidance mode (Two, Four, Eight or Free) to the public AvoidMode
        /// with the same names. ToUGAvoidMode is the exact inverse. An unlisted value throws, with
        /// "AvoidMode" as the reported parameter name.
        /// </summary>
        public static AvoidMode ToAvoidMode(UGC.UGThemeSymbol.AvoidMode mode)
        {
            switch (mode)
            {
                case UGC.UGThemeSymbol.AvoidMode.Two:
                    return AvoidMode.Two;
                case UGC.UGThemeSymbol.AvoidMode.Four:
                    return AvoidMode.Four;
                case UGC.UGThemeSymbol.AvoidMode.Eight:
                    return AvoidMode.Eight;
                case UGC.UGThemeSymbol.AvoidMode.Free:
                    return AvoidMode.Free;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("AvoidMode", (int)mode, typeof(AvoidMode));
            }
        }

        /// <summary>
        /// Inverse of ToAvoidMode for the same four members.
        /// </summary>
        public static UGC.UGThemeSymbol.AvoidMode ToUGAvoidMode(AvoidMode mode)
        {
            switch (mode)
            {
                case AvoidMode.Two:
                    return UGC.UGThemeSymbol.AvoidMode.Two;
                case AvoidMode.Four:
                    return UGC.UGThemeSymbol.AvoidMode.Four;
                case AvoidMode.Eight:
                    return UGC.UGThemeSymbol.AvoidMode.Eight;
                case AvoidMode.Free:
                    return UGC.UGThemeSymbol.AvoidMode.Free;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("AvoidMode", (int)mode, typeof(AvoidMode));
            }
        }

        /// <summary>
        /// Maps the native along-line label mode to the public enum. Only Normal and River are
        /// accepted, and ToUGAlongLineLabelMode is the exact inverse.
        /// </summary>
        public static AlongLineLabelMode ToAlongLineLabelMode(UGC.UGThemeLabel.UGAlongLineLabelMode labelMode)
        {
            switch (labelMode)
            {
                case UGC.UGThemeLabel.UGAlongLineLabelMode.Normal:
                    return AlongLineLabelMode.Normal;
                case UGC.UGThemeLabel.UGAlongLineLabelMode.River:
                    return AlongLineLabelMode.River;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("LabelMode", (int)labelMode, typeof(AlongLineLabelMode));
            }
        }

        /// <summary>
        /// Inverse of ToAlongLineLabelMode. Any public value other than Normal or River throws,
        /// with "LabelMode" as the reported parameter name.
        /// </summary>
        public static UGC.UGThemeLabel.UGAlongLineLabelMode ToUGAlongLineLabelMode(AlongLineLabelMode labelMode)
        {
            switch (labelMode)
            {
                case AlongLineLabelMode.Normal:
                    return UGC.UGThemeLabel.UGAlongLineLabelMode.Normal;
                case AlongLineLabelMode.River:
                    return UGC.UGThemeLabel.UGAlongLineLabelMode.River;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("LabelMode", (int)labelMode, typeof(AlongLineLabelMode));
            }
        }

    }
}
