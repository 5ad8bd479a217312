/*
 * Holds display options for a grid layer, such as opacity, brightness, contrast, special and
 * background values, transparency and color tables. Each scalar property works in one of two modes
 * chosen by m_layer. With a layer attached it reads and writes the layer's native settings through
 * NativeMethods using the layer's ugcHandle. With none attached it keeps the value in a private
 * field. Reset copies another grid setting through these public properties, so each value lands
 * wherever this instance stores it, and the copy constructor relies on that. ClearHandle releases
 * the color table and color dictionary, and afterwards the members that check those objects throw
 * ObjectDisposedException.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// In every setter with a range check, the check runs before any store, so a rejected value
    /// changes neither the native layer nor the field.
    /// </summary>
    public class LayerSettingGrid : LayerSetting
    {
        /// <summary>
        /// Created along with the object so that Reset, which copies into it, has a target even
        /// inside the copy constructor; ClearHandle sets it to null.
        /// </summary>
        private Colors m_colors = Colors.CreateObjectsManagedInstance();
        private Color m_noValueColor;
        private double m_specialValue;
        private int m_brightness;
        private int m_contrast;
        private int m_opaqueRate;
        private bool m_isSpecialValueTransparent;
        private bool m_isColorDictionaryAutoInterpolation;
        private ImageInterpolationMode m_ImageInterpolationMode;
        /// <summary>
        /// Not sent to the native layer in the code here; AltitudeTable hands out this list object
        /// itself rather than a copy.
        /// </summary>
        private List<double> m_listAltitudes = new List<double>();
        private ColorDictionary m_clrDict = ColorDictionary.CreateObjectsManagedInstance();
        /// <summary>
        /// Stays null until ImageStretchOption is read on an instance that has a layer; Reset and
        /// the property setter only copy into an instance that already exists.
        /// </summary>
        private ImageStretchOption m_ImageStretchOption = null;
        private Color m_BackgroundColor;
        private double m_backgroundValue;
        private bool m_isBackgroundTransparent;
        private bool m_isBackgroundReplace;
        private bool m_isTransparent;
        private Color m_transparentColor;
        private int m_transparentColorTolerance;

        /// <summary>
        /// Sets the defaults for a setting with no layer: fully opaque at 100, background value
        /// -9999.0, no background or transparent color, all flags false; brightness, contrast and
        /// special value stay at their zero defaults.
        /// </summary>
        public LayerSettingGrid()
        {
            this.m_opaqueRate = 100;
            this.m_BackgroundColor = Color.Empty;
            this.m_backgroundValue = -9999.0;
            this.m_isBackgroundTransparent = false;
            this.m_isBackgroundReplace = false;
            this.m_isTransparent = false;
            this.m_transparentColor = Color.Empty;
            this.m_transparentColorTolerance = 0;
            this.m_ImageStretchOption = null;
        }
		/// <summary>
		/// 图层配置类的拷贝构造函数。
		/// </summary>
		/// <paramref name="layerSettingGrid">待拷贝的对象。</paramref>
		public LayerSettingGrid(LayerSettingGrid layerSettingGrid)
		{
			// Field initializers have already created the color table and dictionary, so Reset can
			// copy into them; m_ImageStretchOption is still null at this point, so the source's
			// stretch option is not copied.
			Reset(layerSettingGrid);
		}
        /// <summary>
        /// Calls ClearHandle on the color table and dictionary and drops both references; the null
        /// checks make a second call do nothing. Afterwards Type, ColorTable, ColorDictionary and
        /// AltitudeTable throw ObjectDisposedException, and Reset must not be called because it
        /// copies into both objects.
        /// </summary>
        internal override void ClearHandle()
        {
            if (this.m_colors != null)
            {
                this.m_colors.ClearHandle();
                this.m_colors = null;
            }
            if (this.m_clrDict != null)
            {
                this.m_clrDict.ClearHandle();
                this.m_clrDict = null;
            }
        }

        internal override void Reset(LayerSetting layserSetting)
        {
            // A setting that is not a LayerSettingGrid makes this cast throw InvalidCastException.
            // Each value is read through the source's getter and written through this object's
            // setter. It therefore comes from the source's native layer or field, goes to this
            // object's native layer or field, and passes the setters' range checks.
            LayerSettingGrid grid = (LayerSettingGrid)layserSetting;
            // The color table and color dictionary are copied into this object's own, so a later
            // change through either object, or ClearHandle on one, leaves the other's as it was.
            this.m_colors.Reset(grid.ColorTable);
            Color specialValueColor = grid.SpecialValueColor;
            this.SpecialValueColor = specialValueColor;
            this.SpecialValue = grid.SpecialValue;
            this.Brightness = grid.Brightness;
            this.Contrast = grid.Contrast;
            this.IsSpecialValueTransparent = grid.IsSpecialValueTransparent;
            this.OpaqueRate = grid.OpaqueRate;
            // A new list, so later edits to one setting's altitude table do not reach the other; a
            // list taken earlier from this object's AltitudeTable stops being its table.
            this.m_listAltitudes = new List<double>(grid.AltitudeTable);
            // Clearing first removes keys the source lacks, so afterwards this dictionary holds
            // exactly the source's keys with the source's colors.
            this.m_clrDict.Clear();
            foreach (double key in grid.ColorDictionary.Keys())
            {
                this.m_clrDict[key] = grid.ColorDictionary[key];
            }
            this.IsColorDictionaryAutoInterpolation = grid.IsColorDictionaryAutoInterpolation;
            this.ImageInterpolationMode = grid.ImageInterpolationMode;
            this.BackgroundValue = grid.BackgroundValue;
            Color backgroundColor = grid.BackgroundColor;
            this.BackgroundColor = backgroundColor;
            this.IsBackgroundReplace = grid.IsBackgroundReplace;
            this.IsBackgroundTransparent = grid.IsBackgroundTransparent;
            this.IsTransparent = grid.IsTransparent;
            Color transparentColor = grid.TransparentColor;
            this.TransparentColor = transparentColor;
            this.TransparentColorTolerance = grid.TransparentColorTolerance;
            // Copied only when this object already has a stretch option, that is after
            // ImageStretchOption was read with a layer attached; otherwise the source's option is
            // skipped.
            if (this.m_ImageStretchOption != null)
            {
                this.m_ImageStretchOption.Reset(grid.ImageStretchOption);
            }
        }

        /// <summary>
        /// Checks the color table's handle rather than IsDisposed, so it throws after ClearHandle
        /// even when no layer is attached.
        /// </summary>
        public override unsafe LayerSettingType Type
        {
            get
            {
                if (this.m_colors == null || this.m_colors.ugcHandle == null)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                return LayerSettingType.Grid;
            }
        }

        /// <summary>
        /// When attached, this uses the layer-wide opacity calls rather than grid-specific ones.
        /// The valid range is 0 to 100 inclusive: 100 is accepted, while 101 or -1 throws
        /// ArgumentOutOfRangeException without touching the layer or the field.
        /// </summary>
        public unsafe int OpaqueRate
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                // The field is only the fallback; when a layer exists the native value replaces it
                // in the result, and the field itself is not updated.
                int opaqueRate = this.m_opaqueRate;
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    opaqueRate = NativeMethods.GetLayerOpaqueRate(layer.ugcHandle);
                }
                return opaqueRate;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                if ((value >= 0) && (value <= 100))
                {
                    Layer layer = this.m_layer;
                    if (layer != null)
                    {
                        NativeMethods.SetLayerOpaqueRate(layer.ugcHandle, value);
                    }
                    else
                    {
                        // The field is written only while no layer is attached, so with a layer it
                        // can differ from the native value.
                        this.m_opaqueRate = value;
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, RS.GetString(RS.ArgumentOutOfRange));
                }
            }
        }

        /// <summary>
        /// Accepts -100 to 100 inclusive, so -100, 0 and 100 are stored and 101 throws; otherwise
        /// this follows the same layer-or-field pattern as OpaqueRate.
        /// </summary>
        public unsafe int Brightness
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                int brightness = this.m_brightness;
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    brightness = NativeMethods.GetGridBrightness(layer.ugcHandle);
                }
                return brightness;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                if ((value >= -100) && (value <= 100))
                {
                    Layer layer = this.m_layer;
                    if (layer != null)
                    {
                        NativeMethods.SetGridBrightness(layer.ugcHandle, value);
                    }
                    else
                    {
                        this.m_brightness = value;
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, RS.GetString(RS.ArgumentOutOfRange));
                }
            }
        }

        /// <summary>
        /// Uses the same -100 to 100 range as Brightness, passing the value unchanged to the grid's
        /// native contrast when attached.
        /// </summary>
        public unsafe int Contrast
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                int contrast = this.m_contrast;
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    contrast = NativeMethods.GetGridContrast(layer.ugcHandle);
                }
                return contrast;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                if ((value >= -100) && (value <= 100))
                {
                    Layer layer = this.m_layer;
                    if (layer != null)
                    {
                        NativeMethods.SetGridContrast(layer.ugcHandle, value);
                    }
                    else
                    {
                        this.m_contrast = value;
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, RS.GetString(RS.ArgumentOutOfRange));
                }
            }
        }

        /// <summary>
        /// Hands out the held dictionary object itself, so entries changed through it change this
        /// setting directly. Both accessors check the current dictionary's handle and throw after
        /// ClearHandle. The setter then replaces the reference instead of copying entries the way
        /// Reset does.
        /// </summary>
        public unsafe ColorDictionary ColorDictionary
        {
            get
            {
                if (this.m_clrDict != null && this.m_clrDict.ugcHandle != null)
                {
                    return this.m_clrDict;
                }
                throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
            }
            set
            {
                if (this.m_clrDict == null || this.m_clrDict.ugcHandle == null)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                this.m_clrDict = value;
            }
        }

        /// <summary>
        /// Booleans cross to native code as a byte, 1 for true and 0 for false, and any nonzero
        /// byte read back counts as true; the other flag properties below do the same.
        /// </summary>
        public unsafe bool IsColorDictionaryAutoInterpolation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                bool isAutoInterpolation = this.m_isColorDictionaryAutoInterpolation;
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    isAutoInterpolation = NativeMethods.GetGridColorDictionaryAutoInterpolation(layer.ugcHandle) != 0;
                }
                return isAutoInterpolation;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    NativeMethods.SetGridColorDictionaryAutoInterpolation(layer.ugcHandle, value ? ((byte)1) : ((byte)0));
                }
                else
                {
                    this.m_isColorDictionaryAutoInterpolation = value;
                }
            }
        }

        /// <summary>
        /// Returns the live color table object; Reset copies another setting's into it.
        /// </summary>
        public unsafe Colors ColorTable
        {
            get
            {
                if (this.m_colors != null && this.m_colors.ugcHandle != null)
                {
                    return this.m_colors;
                }
                throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
            }
            // Stores the given object as this setting's table instead of copying into the existing
            // one, and does so only while the current table still has a native handle.
            set
            {
                if (this.m_colors == null || this.m_colors.ugcHandle == null)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                this.m_colors = value;
            }
        }

        /// <summary>
        /// Checks the color table's handle, not the list, so it throws after ClearHandle; otherwise
        /// it returns the list itself, and a caller's changes edit this setting's table.
        /// </summary>
        public unsafe List<double> AltitudeTable
        {
            get
            {
                if (this.m_colors != null && this.m_colors.ugcHandle != null)
                {
                    return this.m_listAltitudes;
                }
                throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
            }
        }

        public unsafe bool IsSpecialValueTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                bool isSpecialValueTransparent = this.m_isSpecialValueTransparent;
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    isSpecialValueTransparent = NativeMethods.GetGridSpecialValueTransparent(layer.ugcHandle) != 0;
                }
                return isSpecialValueTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    NativeMethods.SetGridSpecialValueTransparent(layer.ugcHandle, value ? ((byte)1) : ((byte)0));
                }
                else
                {
                    this.m_isSpecialValueTransparent = value;
                }
            }
        }

        /// <summary>
        /// No range check is made, so any double is passed to the layer or stored as given.
        /// </summary>
        public unsafe double SpecialValue
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                double specialValue = this.m_specialValue;
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    specialValue = NativeMethods.GetGridSpecialValue(layer.ugcHandle);
                }
                return specialValue;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    NativeMethods.SetGridSpecialValue(layer.ugcHandle, value);
                }
                else
                {
                    this.m_specialValue = value;
                }
            }
        }

        /// <summary>
        /// With no layer the value lives in m_noValueColor, which no constructor sets and so starts
        /// as the default Color, the same as Color.Empty. With a layer, Convertor converts between
        /// Color and the native color type in both directions.
        /// </summary>
        public unsafe Color SpecialValueColor
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    return Convertor.ToColor(NativeMethods.GetGridSpecialValueColor(layer.ugcHandle));
                }
                return this.m_noValueColor;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                if (this.m_layer != null)
                {
                    NativeMethods.SetGridSpecialValueColor(this.m_layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    this.m_noValueColor = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, the setter writes the field even with a layer attached. The
        /// getter overwrites the field with the native value each time it reads one, so the field
        /// holds the last value seen. The enum crosses to native code as its int value.
        /// </summary>
        public unsafe ImageInterpolationMode ImageInterpolationMode
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    this.m_ImageInterpolationMode = (ImageInterpolationMode)NativeMethods.GetGridImageInterpolationMode(mLayer.ugcHandle);
                }
                return this.m_ImageInterpolationMode;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingGrid", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    NativeMethods.SetGridImageInterpolationMode(mLayer.ugcHandle, (int)value);
                }
                this.m_ImageInterpolationMode = value;
            }
        }

        /// <summary>
        /// The getter creates the option from the layer on first read and reuses that object
        /// afterwards; with no layer it returns null. The setter copies the given option's values
        /// into the existing object through Reset, so an instance callers already hold stays
        /// current. If no option exists yet, for example with no layer or before the getter has
        /// run, the setter throws InvalidOperationException.
        /// </summary>
        public ImageStretchOption ImageStretchOption
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                if (this.m_ImageStretchOption == null)
                {
                    Layer mLayer = this.m_layer;
                    if (mLayer != null)
                    {
                        this.m_ImageStretchOption = new ImageStretchOption(mLayer);
                    }
                }
                return this.m_ImageStretchOption;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }

                if (this.m_ImageStretchOption == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.LayerSettingImage_ImageStretchOptionInvalid));
                }
                this.m_ImageStretchOption.Reset(value);
            }
        }

        /// <summary>
        /// With a layer, the native flag is returned directly and the field is left untouched, so
        /// the field keeps only what was set without a layer.
        /// </summary>
        public unsafe bool IsBackgroundTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    return NativeMethods.GetGridBackgroundTransparent(mLayer.ugcHandle) != 0;
                }
                return this.m_isBackgroundTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    NativeMethods.SetGridBackgroundTransparent(mLayer.ugcHandle, value ? (byte)1 : (byte)0);
                }
                else
                {
                    this.m_isBackgroundTransparent = value;
                }
            }
        }

        /// <summary>
        /// Stored in the same way as IsBackgroundTransparent: a native byte flag when a layer is
        /// attached, otherwise a field that starts false.
        /// </summary>
        public unsafe bool IsBackgroundReplace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    return NativeMethods.GetGridBackgroundReplace(mLayer.ugcHandle) != 0;
                }
                return this.m_isBackgroundReplace;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }

                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    NativeMethods.SetGridBackgroundReplace(mLayer.ugcHandle, value ? (byte)1 : (byte)0);
                }
                else
                {
                    this.m_isBackgroundReplace = value;
                }
            }
        }

        /// <summary>
        /// Starts at -9999.0 when no layer is attached; like SpecialValue, it takes any double
        /// without checks.
        /// </summary>
        public unsafe double BackgroundValue
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                double mbackgroundValue = this.m_backgroundValue;
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    mbackgroundValue = NativeMethods.GetGridBackgroundValue(mLayer.ugcHandle);
                }
                return mbackgroundValue;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    NativeMethods.SetGridBackgroundValue(mLayer.ugcHandle, value);
                }
                else
                {
                    this.m_backgroundValue = value;
                }
            }
        }

        /// <summary>
        /// Starts as Color.Empty when no layer is attached; with a layer, the value passes through
        /// Convertor in both directions, as SpecialValueColor does.
        /// </summary>
        public unsafe Color BackgroundColor
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    return Convertor.ToColor(NativeMethods.GetGridBackgroundColor(mLayer.ugcHandle));
                }
                return this.m_BackgroundColor;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                if (this.m_layer != null)
                {
                    NativeMethods.SetGridBackgroundColor(this.m_layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    this.m_BackgroundColor = value;
                }
            }
        }

        public unsafe bool IsTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    return NativeMethods.GetGridTransparent(mLayer.ugcHandle) != 0;
                }
                return this.m_isTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    NativeMethods.SetGridTransparent(mLayer.ugcHandle, value ? (byte)1 : (byte)0);
                }
                else
                {
                    this.m_isTransparent = value;
                }
            }
        }

        /// <summary>
        /// Starts as Color.Empty when no layer is attached and converts through Convertor like
        /// BackgroundColor; the matching tolerance is kept in TransparentColorTolerance.
        /// </summary>
        public unsafe Color TransparentColor
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    return Convertor.ToColor(NativeMethods.GetGridTransparentColor(layer.ugcHandle));
                }
                return this.m_transparentColor;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }

                if (this.m_layer != null)
                {
                    NativeMethods.SetGridTransparentColor(this.m_layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    this.m_transparentColor = value;
                }
            }
        }

        /// <summary>
        /// Accepts 0 to 255 inclusive, which lets the native call take the value as a byte without
        /// wrapping: 255 passes as 255. A value of 256 or -1 throws ArgumentException, not the
        /// ArgumentOutOfRangeException that OpaqueRate uses, before anything is stored.
        /// </summary>
        public unsafe int TransparentColorTolerance
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer mLayer = this.m_layer;
                if (mLayer != null)
                {
                    return NativeMethods.GetGridTransparentColorTolerance(mLayer.ugcHandle);
                }
                return this.m_transparentColorTolerance;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }

                if ((value >= 0) && (value <= 255))
                {
                    Layer mLayer = this.m_layer;
                    if (mLayer != null)
                    {
                        NativeMethods.SetGridTransparentColorTolerance(mLayer.ugcHandle, (byte)value);
                    }
                    else
                    {
                        this.m_transparentColorTolerance = value;
                    }
                }
                else
                {
                    throw new ArgumentException(RS.GetString(RS.Color_MustBetween0And255), "value");
                }
            }
        }
    }
}
