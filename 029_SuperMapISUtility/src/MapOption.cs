/*
 * Holds rendering options for a map image, mostly as nullable values in which null means "not
 * specified". Standardize fills the unspecified values from a reference option and builds a
 * background Style from the colour and transparency when none was given. Equals compares all
 * twelve members, and GetHashCode combines them but leaves the angle and rotation members out when
 * no rotation is set. Custom serialization always writes twelve entries, while the reading
 * constructor uses the stored member count so that streams of six or nine entries also read
 * without error.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// <para>${utilitytype_mapoption_description}</para>
    /// <para>${utilitytype_mapoption_use1}</para>
    /// </summary>
    /// <example>${utilitytype_mapoption_example}</example>
    /// <remarks>
    /// <para>${utilitytype_mapoption_remartks1}</para>
    /// </remarks>
    [Serializable]
    public sealed class MapOption : ISerializable
    {
        /// <summary>${utilitytype_mapoption_constructor_none_D}</summary>
        public ImageFormat Format;
        /// <summary>${utilitytype_mapoption_constructor_none_T}</summary>
        public System.Nullable<bool> Transparent;
        /// <summary>${utilitytype_mapoption_constructor_none_B}</summary>
        [Obsolete]
        public System.Nullable<int> BgColor;
        /// <summary>${utilitytype_mapoption_constructor_none_BC}</summary>
        public Style BackStyle;
        /// <summary>${utilitytype_mapoption_constructor_none_A}</summary>
        public System.Nullable<bool> AntiAlias;
        /// <summary>${utilitytype_mapoption_constructor_none_FT}</summary>
        public System.Nullable<bool> FixedTextOverlapped;
        /// <summary>${utilitytype_mapoption_constructor_none_VTSMax}</summary>
        public System.Nullable<int> VisibleTextSizeMax;
        /// <summary>${utilitytype_mapoption_constructor_none_VTSMin}</summary>
        public System.Nullable<int> VisibleTextSizeMin;
        /// <summary>${utilitytype_mapoption_constructor_none_IT}</summary>
        public System.Nullable<bool> ImageTransparent;
        /// <summary>${utilitytype_mapoption_constructor_none_ANG}</summary>
        public System.Nullable<double> Angle;
        /// <summary>${utilitytype_mapoption_constructor_none_RS}</summary>
        public System.Nullable<bool> RotateSymbol;
        /// <summary>${utilitytype_mapoption_constructor_none_RT}</summary>
        public System.Nullable<bool> RotateText;

        /// <summary>
        /// <para>${utilitytype_mapoption_constructor_none_D}</para>
        /// </summary>
        public MapOption()
            : base()
        {
        }

        /// <summary>
        /// <para>${utilitytype_mapoption_constructor_參数_mapoption_D}</para>
        /// </summary>
        /// <param name="mapOption">
        /// <para>${utilitytype_mapoption_constructor_參数_mapoption_P}</para>
        /// </param>
        public MapOption(MapOption mapOption)
        {
            // mapOption must not be null, because reading its members would throw
            // NullReferenceException.
            this.Format = mapOption.Format;
            this.Transparent = mapOption.Transparent;
            this.BgColor = mapOption.BgColor;
            this.AntiAlias = mapOption.AntiAlias;
            this.FixedTextOverlapped = mapOption.FixedTextOverlapped;
            // BackStyle goes through Style's copy constructor, so the two options hold different
            // Style objects. A null style stays null in the copy.
            if (mapOption.BackStyle != null)
            {
                this.BackStyle = new Style(mapOption.BackStyle);
            }
            this.VisibleTextSizeMax = mapOption.VisibleTextSizeMax;
            this.VisibleTextSizeMin = mapOption.VisibleTextSizeMin;
            this.ImageTransparent = mapOption.ImageTransparent;
            this.Angle = mapOption.Angle;
            this.RotateSymbol = mapOption.RotateSymbol;
            this.RotateText = mapOption.RotateText;
        }

        /// <summary>
        /// The formatter calls this constructor. The first six keys are read unconditionally, so
        /// any stream it reads must contain B, BS, F, T, A and FT.
        /// </summary>
        private MapOption(SerializationInfo info, StreamingContext context)
        {
            this.BgColor = (int?)info.GetValue("B", typeof(int?));
            this.BackStyle = (Style)info.GetValue("BS", typeof(Style));
            this.Format = (ImageFormat)info.GetValue("F", typeof(ImageFormat));
            this.Transparent = (bool?)info.GetValue("T", typeof(bool?));
            this.AntiAlias = (bool?)info.GetValue("A", typeof(bool?));
            this.FixedTextOverlapped = (bool?)info.GetValue("FT", typeof(bool?));

            // MemberCount decides which later groups exist. With 6 entries only the first group is
            // read. With 9 entries VTSMax, VTSMin and IT are added. The 12 entries written by
            // GetObjectData also bring ANG, RS and RT. Members in a missing group stay null.
            int count = info.MemberCount;
            if (count > 6)
            {
                this.VisibleTextSizeMax = (int?)info.GetValue("VTSMax", typeof(int?));
                this.VisibleTextSizeMin = (int?)info.GetValue("VTSMin", typeof(int?));
                this.ImageTransparent = (bool?)info.GetValue("IT", typeof(bool?));
            }
            if (count > 9)
            {
                this.Angle = (double?)info.GetValue("ANG", typeof(double?));
                this.RotateSymbol = (bool?)info.GetValue("RS", typeof(bool?));
                this.RotateText = (bool?)info.GetValue("RT", typeof(bool?));
            }
        }
        /// <summary>
        /// Takes mapOption by ref so that a null value can be replaced by a new instance the caller
        /// sees. referMapOption is required. Each nullable member of mapOption that is null takes
        /// the reference's value, a missing BackStyle is built, and Format is never touched.
        /// </summary>
        internal static void Standardize(ref MapOption mapOption, MapOption referMapOption)
        {
            if (referMapOption == null)
            {
                throw new ArgumentNullException("referMapOption");
            }
            if (mapOption == null)
            {
                // With no caller options at all, the result is a full copy of the reference,
                // including its own copy of the reference's BackStyle.
                mapOption = new MapOption(referMapOption);
            }
            else
            {
                // Only null members are filled. A value the caller set, even false or 0, is kept.
                if (!mapOption.AntiAlias.HasValue)
                {
                    mapOption.AntiAlias = referMapOption.AntiAlias;
                }
                if (!mapOption.BgColor.HasValue)
                {
                    mapOption.BgColor = referMapOption.BgColor;
                }
                if (!mapOption.FixedTextOverlapped.HasValue)
                {
                    mapOption.FixedTextOverlapped = referMapOption.FixedTextOverlapped;
                }
                if (!mapOption.Transparent.HasValue)
                {
                    mapOption.Transparent = referMapOption.Transparent;
                }
                if (!mapOption.VisibleTextSizeMax.HasValue)
                {
                    mapOption.VisibleTextSizeMax = referMapOption.VisibleTextSizeMax;
                }
                if (!mapOption.VisibleTextSizeMin.HasValue)
                {
                    mapOption.VisibleTextSizeMin = referMapOption.VisibleTextSizeMin;
                }
                // A background style is built only when the caller gave none. The checks below run
                // after BgColor and Transparent have been filled. For example, a caller BgColor of
                // null with a reference BgColor of 255 gives BgColor 255 and a new style whose
                // BrushColor is 255. A BackStyle the caller supplied is not changed by BgColor or
                // Transparent.
                if (mapOption.BackStyle == null)
                {
                    if (referMapOption.BackStyle != null)
                    {
                        mapOption.BackStyle = new Style(referMapOption.BackStyle);
                    }
                    else
                    {
                        // Without a reference style a default Style is created, so BackStyle is
                        // never null once this branch has run.
                        mapOption.BackStyle = new Style();
                    }

                    if (mapOption.BgColor.HasValue)
                    {
                        mapOption.BackStyle.BrushColor = mapOption.BgColor.Value;
                    }
                    if (mapOption.Transparent.HasValue)
                    {
                        mapOption.BackStyle.BrushBackTransparent = mapOption.Transparent.Value;
                    }
                }
                if (!mapOption.ImageTransparent.HasValue)
                {
                    mapOption.ImageTransparent = referMapOption.ImageTransparent;
                }
                if (!mapOption.Angle.HasValue)
                {
                    mapOption.Angle = referMapOption.Angle;
                }
                if (!mapOption.RotateSymbol.HasValue)
                {
                    mapOption.RotateSymbol = referMapOption.RotateSymbol;
                }
                if (!mapOption.RotateText.HasValue)
                {
                    mapOption.RotateText = referMapOption.RotateText;
                }
            }
        }


        #region System.Object 重写

        ///<summary>${utilitytype_mapoption_remarks_D}</summary>
        public override int GetHashCode()
        {
            // When Angle is null or 0, the angle and both rotation flags are left out of the hash.
            // Options that Equals treats as equal share the same Angle, take the same branch and
            // so hash alike. Leaving the members out only lets more unequal options share a hash.
            if (this.Angle.HasValue && this.Angle.Value != 0)
            {
                return this.BgColor.GetHashCode() ^ this.Format.GetHashCode() ^ this.Transparent.GetHashCode() ^ this.AntiAlias.GetHashCode() ^
           this.FixedTextOverlapped.GetHashCode() ^ (this.BackStyle == null ? 0 : this.BackStyle.GetHashCode()) ^ this.VisibleTextSizeMax.GetHashCode() ^
           this.VisibleTextSizeMin.GetHashCode() ^ this.ImageTransparent.GetHashCode() ^ this.Angle.GetHashCode() ^ this.RotateSymbol.GetHashCode() ^
           this.RotateText.GetHashCode();
            }
            return this.BgColor.GetHashCode() ^ this.Format.GetHashCode() ^ this.Transparent.GetHashCode() ^ this.AntiAlias.GetHashCode() ^
           this.FixedTextOverlapped.GetHashCode() ^ (this.BackStyle == null ? 0 : this.BackStyle.GetHashCode()) ^ this.VisibleTextSizeMax.GetHashCode() ^
           this.VisibleTextSizeMin.GetHashCode() ^ this.ImageTransparent.GetHashCode();
        }

        ///<summary>${utilitytype_mapoption_remarks_D}</summary>
        public override bool Equals(object obj)
        {
            // The same reference returns true at once. A null argument, or one that is not a
            // MapOption, fails the as-cast and gives false.
            if(object.ReferenceEquals(this, obj))
                return true;
            MapOption objMapOption = obj as MapOption;
            if (objMapOption == null)
                return false;

            // Nullable comparisons are lifted: two nulls are equal, and null differs from any
            // value. So a null member and a member explicitly set to its default do not match.
            if (objMapOption.BgColor != this.BgColor)
                return false;
            if (objMapOption.Format != this.Format)
                return false;
            if (objMapOption.Transparent != this.Transparent)
                return false;
            if (objMapOption.AntiAlias != this.AntiAlias)
                return false;
            if (objMapOption.FixedTextOverlapped != this.FixedTextOverlapped)
                return false;
            // object.Equals treats two null styles as equal and otherwise defers to Style's own
            // Equals.
            if (!object.Equals(objMapOption.BackStyle, this.BackStyle))
                return false;
            if (objMapOption.VisibleTextSizeMax != this.VisibleTextSizeMax)
                return false;
            if (objMapOption.VisibleTextSizeMin != this.VisibleTextSizeMin)
                return false;
            if (objMapOption.ImageTransparent != this.ImageTransparent)
                return false;
            if (objMapOption.Angle != this.Angle)
                return false;
            if (objMapOption.RotateSymbol != this.RotateSymbol)
                return false;
            if (objMapOption.RotateText != this.RotateText)
                return false;
            return true;
        }

        #endregion


        #region ISerializable 成员

        /// <summary>
        /// All twelve entries are written every time, so a stream produced here always reaches the
        /// count &gt; 9 branch when it is read back.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("B", this.BgColor);
            info.AddValue("BS", this.BackStyle);
            info.AddValue("F", this.Format);
            info.AddValue("T", this.Transparent);
            info.AddValue("A", this.AntiAlias);
            info.AddValue("FT", this.FixedTextOverlapped);
            info.AddValue("VTSMax", this.VisibleTextSizeMax);
            info.AddValue("VTSMin", this.VisibleTextSizeMin);
            info.AddValue("IT", this.ImageTransparent);
            info.AddValue("ANG", this.Angle);
            info.AddValue("RS", this.RotateSymbol);
            info.AddValue("RT", this.RotateText);
        }

        #endregion
    }
}
