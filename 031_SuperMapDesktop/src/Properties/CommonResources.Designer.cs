using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace SuperMap.Desktop.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class CommonResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal CommonResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("SuperMap.Desktop.Properties.CommonResources", typeof(CommonResources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap Cur_Drawing_Arc
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Arc", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_BSpling
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_BSpling", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Circle
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Circle", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_CircularArc
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_CircularArc", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_CircularPie
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_CircularPie", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Cradinal
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Cradinal", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Curve
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Curve", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Default
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Default", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Default1
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Default1", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Diamond
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Diamond", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Ellipse
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Ellipse", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_EllipseWithRotation
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_EllipseWithRotation", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_EllipticArc
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_EllipticArc", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_EllipticPie
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_EllipticPie", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Hot
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Hot", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Line
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Line", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_OrthogonalPolygon
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_OrthogonalPolygon", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Pan
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Pan", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Paraellelogram
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Paraellelogram", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Parallel
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Parallel", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Polygon
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Polygon", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Polyline
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Polyline", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_Rectangle
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_Rectangle", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_RegularlPolygon
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_RegularlPolygon", resourceCulture);
            }
        }

        internal static Bitmap Cur_Drawing_RoundRectangle
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cur_Drawing_RoundRectangle", resourceCulture);
            }
        }

        internal static string String_Error
        {
            get
            {
                return ResourceManager.GetString("String_Error", resourceCulture);
            }
        }

        internal static string String_ExceedBounds
        {
            get
            {
                return ResourceManager.GetString("String_ExceedBounds", resourceCulture);
            }
        }

        internal static string String_FormEdgeCount_Error
        {
            get
            {
                return ResourceManager.GetString("String_FormEdgeCount_Error", resourceCulture);
            }
        }

        internal static string String_FormEdgeCount_OK
        {
            get
            {
                return ResourceManager.GetString("String_FormEdgeCount_OK", resourceCulture);
            }
        }

        internal static string String_FormEdgeCount_Text
        {
            get
            {
                return ResourceManager.GetString("String_FormEdgeCount_Text", resourceCulture);
            }
        }

        internal static string String_FormEdgeCount_Tips
        {
            get
            {
                return ResourceManager.GetString("String_FormEdgeCount_Tips", resourceCulture);
            }
        }

        internal static string String_ThreePoint_errorMessage
        {
            get
            {
                return ResourceManager.GetString("String_ThreePoint_errorMessage", resourceCulture);
            }
        }

        internal static string String_TwoPoint_errorMessage
        {
            get
            {
                return ResourceManager.GetString("String_TwoPoint_errorMessage", resourceCulture);
            }
        }

        internal static string String_UserTip_MouseClickToEndSelect
        {
            get
            {
                return ResourceManager.GetString("String_UserTip_MouseClickToEndSelect", resourceCulture);
            }
        }

        internal static string String_Menu_ResetDatasource
        {
            get
            {
                return ResourceManager.GetString("String_Menu_ResetDatasource", resourceCulture);
            }
        }
    }
}
