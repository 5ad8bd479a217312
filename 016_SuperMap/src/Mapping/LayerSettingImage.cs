/*
 * Holds the display settings of an image layer: opacity, brightness, contrast, transparency,
 * special and background values, colour space, display mode, interpolation, stretch, a colour
 * table and a colour dictionary. Most properties first reject a disposed instance. When a layer is
 * attached they read or write the value through that layer's native handle via Module1; otherwise
 * they keep it in a private field. Reset copies another instance property by property, so each
 * value goes to the handle or to the field by that same rule, and it copies dataset-dependent
 * values only where the attached dataset accepts them. The colour table and dictionary are owned
 * objects created at construction and released by ClearHandle, after which their properties throw.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class LayerSettingImage : LayerSetting
    {
        /// <summary>
        /// Fields from here to m_isSpecialValueReplace matter only while no layer is attached; once
        /// base.m_layer is set, the matching properties go to the layer's native handle instead,
        /// and most setters then leave these fields untouched.
        /// </summary>
        private int m_opaqueRate;
        private int m_brightness;
        private int m_contrast;
        private bool m_isTransparent;
        private Color m_transparentColor;
        private int m_transparentColorTolerance;
        private ColorSpaceType m_colorSpace;
        /// <summary>
        /// All three lists are created in both constructors, so they are not null after
        /// construction.
        /// </summary>
        private List<int> m_bandIndexes;
        private List<string> m_allSubLayers;
        private List<string> m_visibleSubLayers;
        /// <summary>
        /// Stays null until the ImageStretchOption getter runs with a layer attached.
        /// </summary>
        private ImageStretchOption m_ImageStretchOption;
        private ImageDisplayMode m_ImageDisplayMode;
        private ImageInterpolationMode m_ImageInterpolationMode;
        /// <summary>
        /// The colour table and colour dictionary are objects with native handles. Both
        /// constructors create them, and ClearHandle releases them and sets the fields to null,
        /// after which ColorTable and ColorDictionary throw ObjectDisposedException.
        /// </summary>
        private Colors m_colors;
        private Color m_noDataColor;
        private double m_noData;
        private bool m_isSpecialValueTransparent;
        private Color m_BackgroundColor;
        private double m_backgroundValue;
        private bool m_isBackgroundTransparent;
        private bool m_isBackgroundReplace;
        private bool m_isSpecialValueReplace;
        private ColorDictionary m_clrDict;

        /// <summary>
        /// Copy constructor: creates empty collections, a fresh colour table and a fresh colour
        /// dictionary, then copies every value through Reset. A disposed source is rejected up
        /// front, before any of its properties are read.
        /// </summary>
        public LayerSettingImage(LayerSettingImage layerSettingImage)
        {
            if (layerSettingImage.IsDisposed)
            {
                throw new ObjectDisposedException("layerSettingImage", RS.GetString(RS.HasDisposed));
            }
            this.m_bandIndexes = new List<int>();
            this.m_allSubLayers = new List<string>();
            this.m_visibleSubLayers = new List<string>();
            // Both collections must exist before Reset runs. Reset clears and refills m_clrDict in
            // place rather than replacing it, so a null dictionary would make the copy throw
            // NullReferenceException.
            this.m_colors = Colors.CreateObjectsManagedInstance();
            this.m_clrDict = ColorDictionary.CreateObjectsManagedInstance();
            this.Reset(layerSettingImage);
        }

        public LayerSettingImage()
        {
            // Detached defaults: opacity at the top of its 0 to 100 range, brightness and contrast
            // at 0 in the middle of their -100 to 100 range, transparency off, RGB colour space
            // and stretched display.
            this.m_opaqueRate = 100;
            this.m_brightness = 0;
            this.m_contrast = 0;
            this.m_isTransparent = false;
            this.m_transparentColor = Color.Empty;
            this.m_transparentColorTolerance = 0;
            this.m_colorSpace = ColorSpaceType.RGB;
            this.m_bandIndexes = new List<int>();
            this.m_allSubLayers = new List<string>();
            this.m_visibleSubLayers = new List<string>();
            this.m_ImageStretchOption = null;
            this.m_colors = Colors.CreateObjectsManagedInstance();
            this.m_ImageDisplayMode = ImageDisplayMode.Stretched;
            this.m_clrDict = ColorDictionary.CreateObjectsManagedInstance();
        }

        /// <summary>
        /// Releases the native handles of the owned colour table and dictionary and drops both
        /// references. The null checks make a second call do nothing.
        /// </summary>
        internal override void ClearHandle()
        {
            Colors colors = this.m_colors;
            if (colors != null)
            {
                colors.ClearHandle();
                this.m_colors = null;
            }
            ColorDictionary colorDictionary = this.m_clrDict;
            if (colorDictionary != null)
            {
                colorDictionary.ClearHandle();
                this.m_clrDict = null;
            }
        }

        internal override void Reset(LayerSetting layserSetting)
        {
            // The cast throws InvalidCastException when layserSetting is not a LayerSettingImage.
            // Each assignment below goes through the public setter, so the value lands in the
            // native handle when a layer is attached and in the cached field otherwise, and the
            // setters' range checks apply to it.
            LayerSettingImage image = (LayerSettingImage)layserSetting;
            this.OpaqueRate = image.OpaqueRate;
            this.Brightness = image.Brightness;
            this.Contrast = image.Contrast;
            this.IsTransparent = image.IsTransparent;
            this.TransparentColor = image.TransparentColor;
            this.TransparentColorTolerance = image.TransparentColorTolerance;
            this.ImageInterpolationMode = image.ImageInterpolationMode;
            this.SpecialValue = image.SpecialValue;
            this.SpecialValueColor = image.SpecialValueColor;
            this.IsSpecialValueTransparent = image.IsSpecialValueTransparent;
            this.IsSpecialValueReplace = image.IsSpecialValueReplace;
            this.BackgroundValue = image.BackgroundValue;
            this.BackgroundColor = image.BackgroundColor;
            this.IsBackgroundReplace = image.IsBackgroundReplace;
            this.IsBackgroundTransparent = image.IsBackgroundTransparent;
            // DisplayBandIndexes and DisplayMode are copied here for every dataset. The
            // DisplayMode setter throws InvalidOperationException when an attached Image or
            // ImageCollection dataset is not of the matching class.
            this.DisplayBandIndexes = image.DisplayBandIndexes;
            this.DisplayMode = image.DisplayMode;
            // Clearing first makes the dictionary an exact copy: keys held here but absent from
            // the source are dropped, and then each source key is written with its colour.
            this.m_clrDict.Clear();
            foreach (double key in image.ColorDictionary.Keys())
            {
                this.m_clrDict[key] = image.ColorDictionary[key];
            }
            // With no layer attached this block is skipped, so a detached instance keeps its own
            // colour space, visible sub-layers and stretch option.
            Layer layer = base.m_layer;
            if (layer != null)
            {
                // DisplayColorSpace is copied only where its setter accepts it: an Image dataset
                // with more than one band, or an ImageCollection dataset that is a
                // DatasetImageCollection. For a single-band image the setter would throw
                // InvalidOperationException.
                if ((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.Image))
                {
                    DatasetImage image2 = layer.Dataset as DatasetImage;
                    if ((image2 != null) && (image2.BandCount > 1))
                    {
                        this.DisplayColorSpace = image.DisplayColorSpace;
                    }
                }
                else if (((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.ImageCollection)) && (layer.Dataset is DatasetImageCollection))
                {
                    // For an image collection, the band indexes and display mode are written again
                    // after the colour space. Setting DisplayColorSpace can truncate or zero-pad
                    // DisplayBandIndexes to fit the new space, and this second write restores the
                    // source's list.
                    this.DisplayColorSpace = image.DisplayColorSpace;
                    this.DisplayBandIndexes = image.DisplayBandIndexes;
                    this.DisplayMode = image.DisplayMode;
                }
                // Visible sub-layers are copied only for WMS datasets.
                if ((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.WMS))
                {
                    this.VisibleSubLayers = image.VisibleSubLayers;
                }
                // The stretch option is copied only when this instance already holds it. No
                // stretch option is created here.
                if (this.m_ImageStretchOption != null)
                {
                    this.m_ImageStretchOption.Reset(image.ImageStretchOption);
                }
            }
            // The colour table is copied whether or not a layer is attached.
            if (this.m_colors != null)
            {
                this.m_colors.Reset(image.ColorTable);
            }
        }

        public override LayerSettingType Type
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                return LayerSettingType.Image;
            }
        }

        public unsafe int OpaqueRate
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                // The getters read base.m_layer into a local once, so the null test and the native
                // call use the same reference.
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    return Module1.bqje(layer.ugcHandle);
                }
                return this.m_opaqueRate;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                // The accepted range is 0 to 100 inclusive; for example, 101 or -1 throws
                // ArgumentOutOfRangeException before anything is stored.
                if ((value < 0) || (value > 100))
                {
                    throw new ArgumentOutOfRangeException("value", value, RS.GetString(RS.ArgumentOutOfRange));
                }
                if (base.m_layer != null)
                {
                    Module1.bqjf(base.m_layer.ugcHandle, value);
                }
                else
                {
                    this.m_opaqueRate = value;
                }
            }
        }

        public unsafe int Brightness
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    return Module1.bqrv(layer.ugcHandle);
                }
                return this.m_brightness;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                // Brightness accepts -100 to 100 inclusive: -100 is stored, -101 throws
                // ArgumentOutOfRangeException.
                if ((value < -100) || (value > 100))
                {
                    throw new ArgumentOutOfRangeException("value", value, RS.GetString(RS.ArgumentOutOfRange));
                }
                if (base.m_layer != null)
                {
                    Module1.bqrw(base.m_layer.ugcHandle, value);
                }
                else
                {
                    this.m_brightness = value;
                }
            }
        }

        public unsafe int Contrast
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    return Module1.bqrx(layer.ugcHandle);
                }
                return this.m_contrast;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                // Contrast uses the same -100 to 100 range as Brightness.
                if ((value < -100) || (value > 100))
                {
                    throw new ArgumentOutOfRangeException("value", value, RS.GetString(RS.ArgumentOutOfRange));
                }
                if (base.m_layer != null)
                {
                    Module1.bqry(base.m_layer.ugcHandle, value);
                }
                else
                {
                    this.m_contrast = value;
                }
            }
        }

        public unsafe bool IsTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // The native value is compared with 0, so any non-zero value reads as true.
                    // The setter writes 1 for true and 0 for false, and the MarshalAs U1
                    // attributes marshal the bool as one byte.
                    return Module1.bqso(layer.ugcHandle) != 0;
                }
                return this.m_isTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                if (base.m_layer != null)
                {
                    Module1.bqsp(base.m_layer.ugcHandle, value ? ((byte) 1) : ((byte) 0));
                }
                else
                {
                    this.m_isTransparent = value;
                }
            }
        }

        public unsafe Color TransparentColor
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // Colours cross to and from the handle through Convertor.ToColor and
                    // Convertor.ToUGColor. The detached field keeps the Color exactly as given, so
                    // the default Color.Empty is returned unchanged while no layer is attached.
                    return Convertor.ToColor(Module1.bqsk(layer.ugcHandle));
                }
                return this.m_transparentColor;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                if (base.m_layer != null)
                {
                    Module1.bqsl(base.m_layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    this.m_transparentColor = value;
                }
            }
        }

        public unsafe int TransparentColorTolerance
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    return Module1.bqsm(layer.ugcHandle);
                }
                return this.m_transparentColorTolerance;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                // The tolerance must be 0 to 255 (0xff) so the (byte) cast below cannot wrap;
                // without this check, 256 would become 0. Out-of-range values throw
                // ArgumentException rather than the ArgumentOutOfRangeException the other ranged
                // setters use.
                if ((value < 0) || (value > 0xff))
                {
                    throw new ArgumentException(RS.GetString(RS.Color_MustBetween0And255), "value");
                }
                if (base.m_layer != null)
                {
                    Module1.bqsn(base.m_layer.ugcHandle, (byte) value);
                }
                else
                {
                    this.m_transparentColorTolerance = value;
                }
            }
        }

        public unsafe ColorSpaceType DisplayColorSpace
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // With a layer attached, an Image dataset must have more than one band and an
                    // ImageCollection dataset must be a DatasetImageCollection, otherwise
                    // InvalidOperationException is thrown. Any other dataset type, or no dataset,
                    // goes straight to the native read.
                    if ((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.Image))
                    {
                        DatasetImage image = layer.Dataset as DatasetImage;
                        if ((image == null) || (image.BandCount <= 1))
                        {
                            throw new InvalidOperationException(RS.GetString(RS.LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand));
                        }
                    }
                    else if (((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.ImageCollection)) && !(layer.Dataset is DatasetImageCollection))
                    {
                        throw new InvalidOperationException(RS.GetString(RS.LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand));
                    }
                    // The value read from the handle is stored in m_colorSpace and then returned,
                    // so the field also tracks the attached value.
                    this.m_colorSpace = Convertor.ToColorSpaceType(Module1.bqtd(base.m_layer.ugcHandle));
                }
                return this.m_colorSpace;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    if ((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.Image))
                    {
                        DatasetImage image = layer.Dataset as DatasetImage;
                        int bandCount = image.BandCount;
                        if ((image == null) || (bandCount <= 1))
                        {
                            throw new InvalidOperationException(RS.GetString(RS.LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand));
                        }
                    }
                    else if (((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.ImageCollection)) && !(layer.Dataset is DatasetImageCollection))
                    {
                        throw new InvalidOperationException(RS.GetString(RS.LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand));
                    }
                    // Band count each colour space needs: three for RGB, CMY, YIQ, YUV and YCC,
                    // and four for CMYK and RGBA. Any other value leaves it at 0, so a non-empty
                    // index list would be replaced by an empty one.
                    int neededBandCount = 0;
                    switch (value)
                    {
                        case ColorSpaceType.RGB:
                        case ColorSpaceType.CMY:
                        case ColorSpaceType.YIQ:
                        case ColorSpaceType.YUV:
                        case ColorSpaceType.YCC:
                            neededBandCount = 3;
                            break;

                        case ColorSpaceType.CMYK:
                        case ColorSpaceType.RGBA:
                            neededBandCount = 4;
                            break;
                    }
                    // The current index list is read before the native colour space is changed,
                    // and its length is then compared with the needed count.
                    int[] displayBandIndexes = this.DisplayBandIndexes;
                    int length = displayBandIndexes.Length;
                    Module1.bqtc(base.m_layer.ugcHandle, Convertor.ToImgColorSpace(value));
                    // The list is resized only when its length differs: leading indexes are kept
                    // and the rest are padded with band 0. For example, [2, 1, 0] with CMYK needs
                    // 4, so keptCount is 3, the three are copied and index 3 is filled with 0,
                    // giving [2, 1, 0, 0]. [0, 1, 2, 3] with RGB gives keptCount 3 and the result
                    // [0, 1, 2].
                    if (length != neededBandCount)
                    {
                        int i;
                        int[] newIndexes = new int[neededBandCount];
                        int keptCount = length;
                        if (keptCount >= neededBandCount)
                        {
                            keptCount = neededBandCount;
                        }
                        for (i = 0; i < keptCount; i++)
                        {
                            newIndexes[i] = displayBandIndexes[i];
                        }
                        // When the list shrinks, length is already at least neededBandCount, so this fill loop
                        // does not run.
                        i = length;
                        while (i < neededBandCount)
                        {
                            newIndexes[i] = 0;
                            i++;
                        }
                        this.DisplayBandIndexes = newIndexes;
                    }
                }
                else
                {
                    // When detached, only the field changes; no band-count check or index resizing
                    // takes place.
                    this.m_colorSpace = value;
                }
            }
        }

        public ImageStretchOption ImageStretchOption
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                // Created from the attached layer on first read and reused afterwards. With no
                // layer attached and none created yet, the getter returns null.
                if (this.m_ImageStretchOption == null)
                {
                    Layer layer = base.m_layer;
                    if (layer != null)
                    {
                        this.m_ImageStretchOption = new ImageStretchOption(layer);
                    }
                }
                return this.m_ImageStretchOption;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                // The setter copies value into the existing object with Reset instead of replacing
                // the reference, so objects already returned by the getter see the new settings.
                // It throws InvalidOperationException until the getter has created one.
                ImageStretchOption option = this.m_ImageStretchOption;
                if (option == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.LayerSettingImage_ImageStretchOptionInvalid));
                }
                option.Reset(value);
            }
        }

        public unsafe Colors ColorTable
        {
            get
            {
                // Disposal is judged from the owned colour table and its native handle rather than
                // base.IsDisposed, so this throws once ClearHandle has set m_colors to null. The
                // same object is returned each time, so edits made through it apply to this
                // setting.
                if ((this.m_colors == null) || (this.m_colors.ugcHandle == null))
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                return this.m_colors;
            }
        }

        public unsafe ImageDisplayMode DisplayMode
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // The native mode is converted with Module1.ConvertDisplayModeToImage and
                    // stored in m_ImageDisplayMode before it is returned.
                    UGC.UGDisplayMode displayMode = Module1.bqtf(layer.ugcHandle);
                    this.m_ImageDisplayMode = Module1.ConvertDisplayModeToImage(displayMode);
                }
                return this.m_ImageDisplayMode;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // Unlike DisplayColorSpace, an Image dataset here only has to be a
                    // DatasetImage; a single-band image is accepted.
                    if ((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.Image))
                    {
                        if (!(layer.Dataset is DatasetImage))
                        {
                            throw new InvalidOperationException(RS.GetString(RS.LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand));
                        }
                    }
                    else if (((layer.Dataset != null) && (layer.Dataset.Type == DatasetType.ImageCollection)) && !(layer.Dataset is DatasetImageCollection))
                    {
                        throw new InvalidOperationException(RS.GetString(RS.LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand));
                    }
                    Module1.bqte(base.m_layer.ugcHandle, Module1.ConvertImageDisplayMode(value));
                }
                // The field is written whether or not a layer is attached, so it also holds the
                // last value sent to the handle.
                this.m_ImageDisplayMode = value;
            }
        }

        public unsafe ImageInterpolationMode ImageInterpolationMode
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // The native integer is cast straight to ImageInterpolationMode, and the
                    // setter sends (int) value back, so both directions rely on the enum's numeric
                    // values.
                    this.m_ImageInterpolationMode = (ImageInterpolationMode) Module1.bqst(layer.ugcHandle);
                }
                return this.m_ImageInterpolationMode;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    Module1.bqss(layer.ugcHandle, (int) value);
                }
                this.m_ImageInterpolationMode = value;
            }
        }

        public unsafe Color SpecialValueColor
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // The special value's colour is kept in m_noDataColor while detached and goes
                    // through the same colour conversion as TransparentColor when attached.
                    return Convertor.ToColor(Module1.bqsb(layer.ugcHandle));
                }
                return this.m_noDataColor;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                if (base.m_layer != null)
                {
                    Module1.bqqv(base.m_layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    this.m_noDataColor = value;
                }
            }
        }

        public unsafe double SpecialValue
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                // The getter starts from the cached m_noData and replaces it with the handle's
                // value only when a layer is attached. The setter writes to exactly one of the
                // two.
                double m_noData = this.m_noData;
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    m_noData = Module1.bqsw(layer.ugcHandle);
                }
                return m_noData;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    Module1.bqsx(layer.ugcHandle, value);
                }
                else
                {
                    this.m_noData = value;
                }
            }
        }

        public unsafe bool IsSpecialValueTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                bool m_isSpecialValueTransparent = this.m_isSpecialValueTransparent;
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // The flag follows the same rule as IsTransparent: any non-zero native value
                    // reads as true.
                    m_isSpecialValueTransparent = Module1.bqsy(layer.ugcHandle) != 0;
                }
                return m_isSpecialValueTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    Module1.bqsz(layer.ugcHandle, value ? ((byte) 1) : ((byte) 0));
                }
                else
                {
                    this.m_isSpecialValueTransparent = value;
                }
            }
        }

        public unsafe Color BackgroundColor
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // The background colour follows the TransparentColor pattern, using
                    // m_BackgroundColor as the detached store.
                    return Convertor.ToColor(Module1.bqsi(layer.ugcHandle));
                }
                return this.m_BackgroundColor;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                if (base.m_layer != null)
                {
                    Module1.bqsj(base.m_layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    this.m_BackgroundColor = value;
                }
            }
        }

        public unsafe double BackgroundValue
        {
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                double m_backgroundValue = this.m_backgroundValue;
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // As with SpecialValue, the cached m_backgroundValue is returned unless a
                    // layer is attached, in which case the handle's value wins.
                    m_backgroundValue = Module1.bqsc(layer.ugcHandle);
                }
                return m_backgroundValue;
            }
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    Module1.bqsd(layer.ugcHandle, value);
                }
                else
                {
                    this.m_backgroundValue = value;
                }
            }
        }

        public unsafe bool IsBackgroundTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    // Each of the remaining flag properties reads the native value as true when it
                    // is non-zero and writes 1 or 0, falling back to its own field when detached.
                    return Module1.bqse(layer.ugcHandle) != 0;
                }
                return this.m_isBackgroundTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    Module1.bqsf(layer.ugcHandle, value ? ((byte) 1) : ((byte) 0));
                }
                else
                {
                    this.m_isBackgroundTransparent = value;
                }
            }
        }

        public unsafe bool IsBackgroundReplace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    return Module1.bqsg(layer.ugcHandle) != 0;
                }
                return this.m_isBackgroundReplace;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    Module1.bqsh(layer.ugcHandle, value ? ((byte) 1) : ((byte) 0));
                }
                else
                {
                    this.m_isBackgroundReplace = value;
                }
            }
        }

        public unsafe bool IsSpecialValueReplace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    return Module1.bqta(layer.ugcHandle) != 0;
                }
                return this.m_isSpecialValueReplace;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (base.IsDisposed)
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                Layer layer = base.m_layer;
                if (layer != null)
                {
                    Module1.bqtb(layer.ugcHandle, value ? ((byte) 1) : ((byte) 0));
                }
                else
                {
                    this.m_isSpecialValueReplace = value;
                }
            }
        }

        public unsafe ColorDictionary ColorDictionary
        {
            get
            {
                // Disposal follows the same rule as ColorTable, based on m_clrDict and its handle.
                // Reset clears and refills this same object, so a reference taken earlier sees the
                // copied entries.
                if ((this.m_clrDict == null) || (this.m_clrDict.ugcHandle == null))
                {
                    throw new ObjectDisposedException("LayerSettingImage", RS.GetString(RS.HasDisposed));
                }
                return this.m_clrDict;
            }
        }
    }
}
