/*
 * Describes one map view request: map name, scale and scale limits, center, map and view bounds in
 * map units, viewer size in pixels, layers, options, tracking layer, user token and projection
 * settings. The copy constructor deep-copies each non-null nested member through that member's own
 * copy constructor, and Clone uses it. Standardize fills unset values from a reference parameter
 * and can swap in a fresh copy through its ref argument. Rectify brings Center, ViewBounds and
 * MapScale into agreement with the viewer size, measured against the reference. Equals,
 * GetHashCode and the serialization pair each work field by field.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>${Utility_MapParam_C#Title}</para>
	/// <para>${Utility_MapParam_C#Description}</para>
	/// </summary>
    [Serializable]
    public sealed class MapParam : ISerializable, ICloneable
	{
		/// <summary>
		/// <para>${Utility_MapParam_InitalizeMapParam}</para>
		/// </summary>
		public MapParam()
		{
			// Nested objects are created up front so callers and the chained constructors can
			// write into Viewer, ViewBounds and the rest without null checks. Center, MapName,
			// Layers, CoordsSys and PJCoordSys stay null and the scales stay 0; Rectify and
			// Standardize fill Center from ViewBounds when it is missing.
			UserToken = new UserInfo();
			Option = new MapOption();
			this.TrackingLayer = new TrackingLayer();
			this.ReturnImage = true;
			this.ReturnLayers = true;
			this.Frequency = MapFrequency.Normal;
			this.MapBounds = new MapRect();
			this.Viewer = new PixelRect();
			this.ViewBounds = new MapRect();
		}

		/// <summary>
		/// <para>${Utility_MapParam_InitalizeMapParamByMapName_M}</para>
		/// </summary>
		/// <param name="mapName">${Utility_MapParam_InitalizeMapParamByMapName_mapName_P}</param>
		public MapParam(string mapName)
            : this()
        {
			this.MapName = mapName;
        }

		/// <summary>
		/// <para>${Utility_MapParam_InitalizeMapParamByMapNameAndViewerWidthAndViewerHeight_M}</para>
		/// </summary>
		/// <param name="mapName">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerWidthAndViewerHeight_mapName_P}</param>
		/// <param name="viewerWidth">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerWidthAndViewerHeight_viewerWidth_P}</param>
		/// <param name="viewerHeight">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerWidthAndViewerHeight_viewerHeight_P}</param>
        public MapParam(string mapName, int viewerWidth, int viewerHeight)
            : this(mapName)
        {
			// Only the right-bottom corner of the new Viewer is written; the other corner is left
			// as the PixelRect constructor set it.
			this.Viewer.RightBottom.X = viewerWidth; 
			this.Viewer.RightBottom.Y = viewerHeight; 
        }

		/// <summary>
		/// <para>${Utility_MapParam_InitalizeMapParamByMapNameAndViewer_M}</para>
		/// </summary>
		/// <param name="mapName">${Utility_MapParam_InitalizeMapParamByMapNameAndViewer_mapName_P}</param>
		/// <param name="viewer">${Utility_MapParam_InitalizeMapParamByMapNameAndViewer_viewer_P}</param>
        public MapParam(string mapName, PixelRect viewer)
            : this(mapName, viewer.Width, viewer.Height)
        {
		}

		/// <summary>
		/// <para>${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndCenterAndMapScale_M}</para>
		/// </summary>
		/// <param name="mapName">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndCenterAndMapScale_mapName_P}</param>
		/// <param name="viewer">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndCenterAndMapScale_viewer_P}</param>
		/// <param name="center">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndCenterAndMapScale_center_P}</param>
		/// <param name="mapScale">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndCenterAndMapScale_mapScale_P}</param>
        public MapParam(string mapName, PixelRect viewer, MapCoord center, double mapScale)
            : this(mapName, viewer)
        {
			// center is stored by reference, not copied. Rectify later writes Center.X and
			// Center.Y in place, so a MapCoord shared with the caller changes along with this
			// object.
			this.Center = center;
			this.MapScale = mapScale;
		}

		/// <summary>
		/// <para>${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndViewBounds_M}</para>
		/// </summary>
		/// <param name="mapName">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndViewBounds_mapName_P}</param>
		/// <param name="viewer">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndViewBounds_viewer_P}</param>
		/// <param name="viewBounds">${Utility_MapParam_InitalizeMapParamByMapNameAndViewerAndViewBounds_viewBounds_P}</param>
        public MapParam(string mapName, PixelRect viewer, MapRect viewBounds)
            : this(mapName, viewer)
        {
			// viewBounds is also kept by reference. In this class PreferredRectifyType is only
			// copied, compared and serialized. Both Rectify overloads take the type as an
			// argument, so this setting has an effect only where other code reads it.
			this.ViewBounds = viewBounds;
            PreferredRectifyType = RectifyType.ByViewBounds;
        }

		/// <summary>
		/// <para>${Utility_MapParam_InitalizeMapParamByMapParam_M}</para>
		/// </summary>
		/// <param name="mapParam">${Utility_MapParam_InitalizeMapParamByMapParam_mapParam_P}</param>
		/// <exception cref="System.ArgumentNullException">Thrown when mapParam is null.</exception>
        public MapParam(MapParam mapParam)
        {
            // Unlike the parameterless constructor, this one does not chain to this(). Any
            // reference member that is null in the source therefore stays null here instead of
            // getting a fresh default object. Each non-null nested member is rebuilt with its own
            // copy constructor, so edits to the copy do not reach the source.
            if (mapParam == null)
            {
                throw new ArgumentNullException("mapParam");
            }
            if (mapParam.Center != null)
            {
				this.Center = new MapCoord(mapParam.Center);
            }
            if (mapParam.CoordsSys != null)
            {
				CoordsSys = new MapCoordsSys(mapParam.CoordsSys);
            }
            CustomParams = mapParam.CustomParams; //先只做浅表复制，因为现在类型是字符串
            Frequency = mapParam.Frequency;
            ImageReturnType = mapParam.ImageReturnType;
            if (mapParam.Layers != null)
            {
				// The array keeps the source length and leaves null entries null at the same
				// index. Index-based comparisons such as CompareLayerVisible and Equals therefore
				// line up between the original and the copy.
				Layers = new Layer[mapParam.Layers.Length];
				for (int i = 0; i < mapParam.Layers.Length; i++)
				{
					if (mapParam.Layers[i] != null)
					{
						Layers[i] = new Layer(mapParam.Layers[i]);
					}
				}
            }
            if (mapParam.MapBounds != null)
            {
                MapBounds = new MapRect(mapParam.MapBounds);
            }
			MapName = mapParam.MapName;
			MapScale = mapParam.MapScale;
			MaxScale = mapParam.MaxScale;
			MinScale = mapParam.MinScale;
            if (mapParam.Option != null)
            {
                Option = new MapOption(mapParam.Option);
            }
            ReturnImage = mapParam.ReturnImage;
            ReturnLayers = mapParam.ReturnLayers;
            if (mapParam.TrackingLayer != null)
            {
				this.TrackingLayer = new TrackingLayer(mapParam.TrackingLayer);
			}
            if (mapParam.UserToken != null)
            {
                UserToken = new UserInfo(mapParam.UserToken);
            }
            if (mapParam.ViewBounds != null)
            {
                ViewBounds = new MapRect(mapParam.ViewBounds);
            }
            if (mapParam.Viewer != null)
            {
                Viewer = new PixelRect(mapParam.Viewer);
            }
            DynamicProjection = mapParam.DynamicProjection;
			if (mapParam.PJCoordSys != null)
			{
				this.PJCoordSys = new PJCoordSys(mapParam.PJCoordSys);
			}
            PreferredRectifyType = mapParam.PreferredRectifyType;
		}


		#region ISerializable 成员

		/// <summary>
		/// Each key here is read back by the private constructor below. A key renamed or dropped on
		/// only one side makes deserialization throw.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("C", this.Center);
			info.AddValue("CS", this.CoordsSys);
			info.AddValue("CP", this.CustomParams);
			info.AddValue("F", this.Frequency);
			info.AddValue("I", this.ImageReturnType);
			info.AddValue("L", this.Layers);
			info.AddValue("MN", this.MapName);
			info.AddValue("MapS", this.MapScale);
			info.AddValue("MaxS", this.MaxScale);
			info.AddValue("MinS", this.MinScale);
			info.AddValue("MB", this.MapBounds);
			info.AddValue("O", this.Option);
			info.AddValue("RI", this.ReturnImage);
			info.AddValue("RL", this.ReturnLayers);
			info.AddValue("T", this.TrackingLayer);
			info.AddValue("U", this.UserToken);
			info.AddValue("VB", this.ViewBounds);
			info.AddValue("V", this.Viewer);
			info.AddValue("D", this.DynamicProjection);
			info.AddValue("P", this.PJCoordSys);
			info.AddValue("PR", this.PreferredRectifyType);
		}

        /// <summary>
        /// All 21 keys are required. Unlike NetworkSetting there is no member-count check, so a
        /// stream missing any key fails in the matching Get call. DynamicProjection comes back
        /// through GetValue with typeof(bool?), so a stored null stays null.
        /// </summary>
        private MapParam(SerializationInfo info, StreamingContext context)
        {
            this.Center = (MapCoord)info.GetValue("C", typeof(MapCoord));
            this.CoordsSys = (MapCoordsSys)info.GetValue("CS", typeof(MapCoordsSys));
            this.CustomParams = (string)info.GetString("CP");
            this.Frequency = (MapFrequency)info.GetValue("F", typeof(MapFrequency));
            this.ImageReturnType = (ImageReturnType)info.GetValue("I", typeof(ImageReturnType));
            this.Layers = (Layer[])info.GetValue("L", typeof(Layer[]));
			this.MapName = info.GetString("MN");
			this.MapScale = info.GetDouble("MapS");
			this.MaxScale = info.GetDouble("MaxS");
			this.MinScale = info.GetDouble("MinS");
            this.MapBounds = (MapRect)info.GetValue("MB", typeof(MapRect));
            this.Option = (MapOption)info.GetValue("O", typeof(MapOption));
            this.ReturnImage = info.GetBoolean("RI");
            this.ReturnLayers = info.GetBoolean("RL");
            this.TrackingLayer = (TrackingLayer)info.GetValue("T", typeof(TrackingLayer));
            this.UserToken = (UserInfo)info.GetValue("U", typeof(UserInfo));
            this.ViewBounds = (MapRect)info.GetValue("VB", typeof(MapRect));
            this.Viewer = (PixelRect)info.GetValue("V", typeof(PixelRect));
            this.DynamicProjection = (bool?)info.GetValue("D", typeof(bool?));
            this.PJCoordSys = (PJCoordSys)info.GetValue("P", typeof(PJCoordSys));
            this.PreferredRectifyType = (RectifyType)info.GetValue("PR", typeof(RectifyType));
		}

		#endregion ISerializable 成员

		#region 对MapParam里包含的图层信息进行比较

        /// <summary>
        /// <para>${Utility_MapParam_CompareLayerVisible_M}</para>
		/// <para>${Utility_MapParam_CompareLayerVisible_D}</para>
        /// </summary>
        /// <param name="targetLayers">${Utility_MapParam_CompareLayerVisible_targetLayers_P}</param>
        /// <returns>${Utility_MapParam_CompareLayerVisible_R}</returns>
        public bool CompareLayerVisible(Layer[] targetLayers)
        {
            // Returns true only when both arrays are non-null and of equal, non-zero length, and
            // every pair at the same index has the same Visible value. Two empty arrays count as
            // different. Example: [true, false] against [true, true] stops at index 1 and returns
            // false.
            bool result = true;
            if (targetLayers == null || Layers == null
                || Layers.Length != targetLayers.Length || Layers.Length == 0 )
            {
                result = false;//有一个为空则结果为false
            }
            else
            {
                int count = Layers.Length;
                for (int i = 0; i < count; i++)
                {
                    if (Layers[i].Visible != targetLayers[i].Visible)
                    {
						result = false;//判断对应图层的可显示状态，如果有一个不同则返回false；
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// <para>${Utility_MapParam_CompareLayerQueryable_M}</para>
		/// <para>${Utility_MapParam_CompareLayerQueryable_D}</para>
        /// </summary>
        /// <param name="targetLayers">${Utility_MapParam_CompareLayerQueryable_targetLayers_P}</param>
        /// <returns>${Utility_MapParam_CompareLayerQueryable_R}</returns>
        public bool CompareLayerQueryable(Layer[] targetLayers)
        {
            // Same rules as CompareLayerVisible, applied to Queryable: null, unequal length or
            // empty gives false, and the first index that differs ends the loop.
            bool result = true;
            if (targetLayers == null || Layers == null
                || Layers.Length != targetLayers.Length || Layers.Length == 0)
            {
                result = false;
            }
            else
            {
                int count = Layers.Length;
                for (int i = 0; i < count; i++)
                {
                    if (Layers[i].Queryable != targetLayers[i].Queryable)
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

		#endregion 对MapParam里包含的图层信息进行比较

		/// <summary>
		/// <para>${System.Object_GetHashCode_D}</para>
		/// </summary>
		/// <returns>${Utility_MapParam_GetHashCode_R}</returns>
		public override int GetHashCode()
		{
			// Folds member hashes together with XOR and skips null members. Because XOR ignores
			// order, reordering the layers leaves the hash unchanged, and two equal layers cancel
			// each other out. This stays consistent with Equals, which is stricter.
			// PreferredRectifyType is compared in Equals but not mixed in here, and equal objects
			// still hash alike.
			int code = 0;
			if (this.Center != null)
			{
				code = code ^ Center.GetHashCode();
			}
			if (this.CoordsSys != null)
			{
				code = code ^ CoordsSys.GetHashCode();
			}
			if (this.CustomParams != null)
			{
				code = code ^ CustomParams.GetHashCode();
			}
			code = code ^ Frequency.GetHashCode();
            code = code ^ this.ImageReturnType.GetHashCode();
			if (this.Layers != null)
			{
				foreach(Layer lyr in Layers)
				{ 
					if(lyr != null)
					{
						code = code ^ lyr.GetHashCode();
					}
				}
			}
			if (this.MapBounds != null)
			{
				code = code ^ MapBounds.GetHashCode();
			}
			if (this.MapName != null)
			{
				code = code ^ MapName.GetHashCode();
			}
			code = code ^ MapScale.GetHashCode();
			code = code ^ MaxScale.GetHashCode();
			code = code ^ MinScale.GetHashCode();
			if (this.Option != null)
			{
				code = code ^ Option.GetHashCode();
			}
			code = code ^ ReturnImage.GetHashCode();
			code = code ^ ReturnLayers.GetHashCode();
			if (this.TrackingLayer != null)
			{
				code = code ^ TrackingLayer.GetHashCode();
			}
			if (this.UserToken != null)
			{
				code = code ^ UserToken.GetHashCode();
			}
			if (this.ViewBounds != null)
			{
				code = code ^ ViewBounds.GetHashCode();
			}
			if (this.Viewer != null)
			{
				code = code ^ Viewer.GetHashCode();
			}
			code = code ^ DynamicProjection.GetHashCode();
			if (this.PJCoordSys != null)
			{
				code = code ^ PJCoordSys.GetHashCode();
			}
			return code;
		}

		/// <summary>
		///<para>${System.Object_Equals_M_Object}</para> 
		/// </summary>
		/// <param name="obj">${System.Object_Equals_obj_P_Object}</param>
		/// <returns>${System.Object_Equals_R_Boolean}</returns>
		public override bool Equals(object obj)
		{
			// Checks the members in turn and returns false at the first difference. Nested objects
			// go through the static object.Equals, which treats two nulls as equal and otherwise
			// defers to the member's own Equals. Strings and numbers use ==, so the double scales
			// must match exactly.
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			MapParam param = obj as MapParam;
			if (param == null)
			{
				return false;
			}
			if (!Equals(param.Center, this.Center))
			{
				return false;
			}
			if (!Equals(param.CoordsSys, this.CoordsSys))
			{
				return false;
			}
			if (param.CustomParams != this.CustomParams)
			{
				return false;
			}
			if (param.Frequency != this.Frequency)
			{
				return false;
			}
			if (param.ImageReturnType != this.ImageReturnType)
			{
				return false;
			}
			// Two null layer arrays are equal, and a null array against a non-null one is not.
			// Otherwise the lengths must match and each layer is compared by index, so the same
			// layers in a different order are unequal.
			if (param.Layers != null && this.Layers != null)
			{
				if (param.Layers.Length != this.Layers.Length)
				{
					return false;
				}
				int i;
				for (i = 0; i < param.Layers.Length; i++)
				{
					if (!Equals(param.Layers[i], this.Layers[i]))
					{
						return false;
					}
				}
			}
			else
			{
				if (param.Layers != null || this.Layers != null)
				{
					return false;
				}
			}
			if (!Equals(param.MapBounds, this.MapBounds))
			{
				return false;
			}
			if (param.MapName != this.MapName)
			{
				return false;
			}
			if (param.MapScale != this.MapScale)
			{
				return false;
			}
			if (param.MaxScale != this.MaxScale)
			{
				return false;
			}
			if (param.MinScale != this.MinScale)
			{
				return false;
			}
			if (!Equals(param.Option, this.Option))
			{
				return false;
			}
			if (param.ReturnImage != this.ReturnImage)
			{
				return false;
			}
			if (param.ReturnLayers != this.ReturnLayers)
			{
				return false;
			}
			if (!Equals(param.TrackingLayer, this.TrackingLayer))
			{
				return false;
			}
			if (!Equals(param.UserToken, this.UserToken))
			{
				return false;
			}
			if (!Equals(param.ViewBounds, this.ViewBounds))
			{
				return false;
			}
			if (!Equals(param.Viewer, this.Viewer))
			{
				return false;
			}
			bool? paramDynamicProjection = param.DynamicProjection;
			bool? dynamicProjection = this.DynamicProjection;
			// The nullables are equal only when both are null or both hold the same value.
			// Example: null against false gives the same GetValueOrDefault (false) but a different
			// HasValue, so they are unequal.
			if (paramDynamicProjection.GetValueOrDefault() != dynamicProjection.GetValueOrDefault() || paramDynamicProjection.HasValue != dynamicProjection.HasValue)
			{
				return false;
			}
			if (!Equals(param.PJCoordSys, this.PJCoordSys))
			{
				return false;
			}
			if (param.PreferredRectifyType != this.PreferredRectifyType)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// <para>${Utility_MapParam_CloneMapParam_M}</para>
		/// <para>${Utility_MapParam_CloneMapParam_D}</para>
        /// </summary>
        /// <returns>${Utility_MapParam_CloneMapParam_R}</returns>
        public object Clone()
        {
            // Returns an independent copy built by the copy constructor, so nested objects are not
            // shared with this instance.
            return new MapParam(this);
        }

		#region 保证MapParam的所有参数满足设置关系

		/// <summary>
		/// <para>${Utility_MapParam_Rectify_M}</para>
		/// <para>${Utility_MapParam_Rectify_D}</para>
		/// </summary>
		/// <param name="referMapParam">${Utility_MapParam_Rectify_referMapParam_P}</param>
		public void Rectify(MapParam referMapParam)
		{
			// Uses RectifyType.Default, not PreferredRectifyType, so bounds and scale are
			// reconciled through the default branch alone.
			Rectify(referMapParam, RectifyType.Default);
		}

		/// <summary>
		/// <para>${Utility_MapParam_RectifyByMapParamAndRect_M}</para>
		/// <para>${Utility_MapParam_RectifyByMapParamAndRect_D}</para>
		/// </summary>
		/// <param name="referMapParam">${Utility_MapParam_RectifyByMapParamAndRect_referMapParam_P}</param>
		/// <param name="rectifyType">${Utility_MapParam_Rectify_rectifyType_P}</param>
		/// <exception cref="System.InvalidOperationException"><para>${Utility_MapParam_Rectify_E_InvalidOperationException}</para></exception>
		public void Rectify(MapParam referMapParam, RectifyType rectifyType)
		{
			// When this parameter has a projection that differs from the reference's, nothing is
			// changed. referMapParam is dereferenced here and below, so it must not be null. Its
			// Viewer, ViewBounds and MapScale feed every ratio that follows.
			if(this.PJCoordSys != null && !object.Equals(referMapParam.PJCoordSys, this.PJCoordSys))
			{
				return;
			}

            MapParam mapParam = this;

            double epsilon = 0.0000000001;
            epsilon = 0.0;
            
			// Pixel ratios between this viewer and the reference's. Example: an 800-pixel-wide
			// viewer against a 400-pixel reference gives widthRadio 2, so at equal scale twice the
			// map width fits across.
			double widthRadio = (double)mapParam.Viewer.Width / (double)referMapParam.Viewer.Width;
			double heightRadio = (double)mapParam.Viewer.Height / (double)referMapParam.Viewer.Height;

			// Center is taken from ViewBounds when it is missing, since every branch below places
			// the bounds around Center.
			if (mapParam.Center == null)
			{
				mapParam.Center = mapParam.ViewBounds.Center;
			}
			
            switch (rectifyType)
            {
                // Bounds win here. ViewBounds must have positive width and height (epsilon is 0 at
                // this point). Center moves to the midpoint of the bounds, and MapScale is zeroed
                // so the default branch takes its else path and derives the scale from the bounds.
                case RectifyType.ByViewBounds:
                    //如果viewBounds的宽度或高度小对方一个最近像素对应的图上距离，则抛出错误。
                    if ((mapParam.ViewBounds == null) || (mapParam.ViewBounds.Width <= epsilon) || (mapParam.ViewBounds.Height <= epsilon)) //由于这样的错误已经在外面safeCall 过了，这里再次safeCall影响性能，所以直接改为errorHandling
                    {
                        throw new InvalidOperationException("ViewBounds property should have a valid value.");
                    }
					mapParam.Center.X = (mapParam.ViewBounds.LeftBottom.X + mapParam.ViewBounds.RightTop.X) / 2;
					mapParam.Center.Y = (mapParam.ViewBounds.LeftBottom.Y + mapParam.ViewBounds.RightTop.Y) / 2;
                    mapParam.MapScale = 0;
                    goto default;
                // Scale wins here. MapScale must be positive, and the default branch then rebuilds
                // ViewBounds around Center from it.
                case RectifyType.ByCenterAndMapScale:
                    //如果mapScale小于或等于小对方一个最近像素对应的图上距离，则抛出错误。
                    if ((mapParam.MapScale <= epsilon)) //由于这样的错误已经在外面safeCall 过了，这里再次safeCall影响性能，所以直接改为errorHandling
                    {
                        throw new InvalidOperationException("MapScale property should have a valid value.");
                    }
                    goto default;
                // Default and CenterAsPriority arrive here directly, and the two cases above reach
                // it through goto.
                default:
                    // With a positive scale, the bounds are rebuilt around Center. Example: a
                    // reference 400 px wide showing 1000 map units at scale 0.001, and this viewer
                    // at 800 px and scale 0.002, give ratio 2 and widthRadio 2, so newWith = 2 *
                    // 1000 / 2 = 1000 units. referMapParam.MapScale must be non-zero for the ratio
                    // to be finite.
                    if ((mapParam.MapScale > epsilon))
                    {
                        //根据MapScale修改ViewBounds
                        //getX(S)=getX(S0)+(Cleft-Wleft)*(Viewer-Width/BufferViewer-width-Sever)/real-scale
                        //Y(S)=Y(S0)+(Ctop-Htop)*(Viewer-Height/BufferViewer-height-Sever)/real-scale
                        //getw(S)=getw(S0)*BufferViewer-width-Sever/Viewer-Width/real-scale
                        //geth(S)=geth(S0)*BufferViewer-height-Sever/Viewer-Height/real-scale
						double ratio = mapParam.MapScale / referMapParam.MapScale;
						double newWith = widthRadio * referMapParam.ViewBounds.Width / ratio;
						double newHeight = heightRadio * referMapParam.ViewBounds.Height / ratio;
						
						mapParam.ViewBounds.LeftBottom.X = mapParam.Center.X - newWith / 2;
						mapParam.ViewBounds.LeftBottom.Y = mapParam.Center.Y - newHeight / 2;
						mapParam.ViewBounds.RightTop.X = mapParam.Center.X + newWith / 2;
						mapParam.ViewBounds.RightTop.Y = mapParam.Center.Y + newHeight / 2;
                    }
                    else
                    {
						// buffViewBounds is the same object as ViewBounds, not a copy, so the
						// edits below change ViewBounds directly. The bounds are widened in one
						// direction to match the viewer's aspect ratio and are never narrowed.
						// Example: 100 by 100 units on an 800 by 400 viewer gives tempHeight 50,
						// which is not above 100, so the width becomes 100 * 800 / 400 = 200,
						// centered on Center.X.
						MapRect buffViewBounds = mapParam.ViewBounds;//记录当前可视图像范围
						double tempHeight = buffViewBounds.Width * mapParam.Viewer.Height / mapParam.Viewer.Width;

                        if (tempHeight > buffViewBounds.Height)
                        {
                            buffViewBounds.LeftBottom.Y = mapParam.Center.Y - tempHeight / 2;
                            buffViewBounds.RightTop.Y = mapParam.Center.Y + tempHeight / 2;
                        }
                        else
                        {
                            double tempWidth = buffViewBounds.Height * mapParam.Viewer.Width / mapParam.Viewer.Height;
                            buffViewBounds.LeftBottom.X = mapParam.Center.X - tempWidth / 2;
                            buffViewBounds.RightTop.X = mapParam.Center.X + tempWidth / 2;
                        }
                        mapParam.ViewBounds.MoveToCenter(mapParam.Center);
						// The scale follows from how much map width the viewer covers compared
						// with the reference. Example: reference 1000 units over 400 px at scale
						// 0.001, and this view 500 units over 800 px, give ratio 1000 * 800 / (500
						// * 400) = 4, so MapScale becomes 0.004.
						double ratio = (referMapParam.ViewBounds.Width * mapParam.Viewer.Width) / (mapParam.ViewBounds.Width * referMapParam.Viewer.Width);
						mapParam.MapScale = referMapParam.MapScale * ratio;

						//如果MapScale被修改，则需要再修改ViewBounds:这个过程的计算公式与上面大于0时相类似，只是这里mapScale = callback.beginMapScale × callback.viewerWidth / (callback.viewBounds.width × callback.beginViewer.width);
						//callback.viewBounds.width = callback.beginViewBounds.width× callback.viewerWidth / (callback.mapScale × callback.beginViewer.width);                        
					}
					bool needToReAdjustViewBounds = false;
					// Clamping applies only when MaxScale is not below MinScale, and a limit of 0
					// or less switches that side off. Example: MaxScale 0.01 and MinScale 0.0001
					// with MapScale 0.02 clamp the scale to 0.01 and flag the bounds for
					// rebuilding. With MaxScale 0.001 and MinScale 0.01, nothing is clamped.
					if (!(mapParam.MaxScale < mapParam.MinScale))
					{
						if (mapParam.MaxScale > 0 && mapParam.MapScale > mapParam.MaxScale)
						{
							mapParam.MapScale = mapParam.MaxScale;
							needToReAdjustViewBounds = true;
						}
						else
						{
							if(mapParam.MinScale > 0 && mapParam.MapScale < mapParam.MinScale)
							{
								mapParam.MapScale = mapParam.MinScale;
								needToReAdjustViewBounds = true;
							}
						}
					}

					// Rebuilds ViewBounds around Center from the clamped scale with the same
					// formula as the positive-scale branch, so bounds and scale agree again.
					if (needToReAdjustViewBounds)
					{
						double ratio = mapParam.MapScale / referMapParam.MapScale;
						double newWith = widthRadio * referMapParam.ViewBounds.Width / ratio;
						double newHeight = heightRadio * referMapParam.ViewBounds.Height / ratio;

						mapParam.ViewBounds.LeftBottom.X = mapParam.Center.X - newWith / 2;
						mapParam.ViewBounds.LeftBottom.Y = mapParam.Center.Y - newHeight / 2;
						mapParam.ViewBounds.RightTop.X = mapParam.Center.X + newWith / 2;
						mapParam.ViewBounds.RightTop.Y = mapParam.Center.Y + newHeight / 2;
					}
                    break;
            }
        }

        /// <summary>
        /// <para>${Utility_MapParam_StandardizeByMapParamAndRefer_M}</para>
		/// <para>${Utility_MapParam_StandardizeByMapParamAndRefer_D}</para>
        /// </summary>
		/// <param name="mapParam">${Utility_MapParam_StandardizeByMapParamAndRefer_mapParam_P}</param>
		/// <param name="referMapParam">${Utility_MapParam_StandardizeByMapParamAndRefer_referMapParam_P}</param>
        /// <exception cref="System.ArgumentNullException">Thrown when referMapParam is null.</exception>
        /// <exception cref="System.InvalidOperationException">Thrown when the mapParam.MapName property is not equal to referMapParam.MapName.</exception>
        public static void Standardize(ref MapParam mapParam, MapParam referMapParam)
        {
            // Fills a caller's parameter from referMapParam. A null or default-looking mapParam is
            // replaced by a new deep copy of the reference. Otherwise the caller's own object is
            // filled in place and handed back through the ref argument, so the caller's instance
            // changes too. A projection mismatch leaves mapParam untouched.
            if (referMapParam == null)
                throw new ArgumentNullException("referMapParam");
            MapParam result = null;

            if (mapParam == null)
            {
				// A deep copy of the reference stands in for the missing parameter. The null
				// assignments below clear its tracking layer as well as the user token.
				result = new MapParam(referMapParam);
				//当MapParam为null的时候，不应该要UserToken  当图层中含有WMS时，需要使用该token
				result.UserToken = null;
				result.TrackingLayer = null;
				mapParam = result;
                return;
            }

 			if(mapParam.PJCoordSys != null && !object.Equals(mapParam.PJCoordSys, referMapParam.PJCoordSys))
			{
				return;
			}
            
            //先纠正名字为空的情况
            if (string.IsNullOrEmpty(mapParam.MapName))
            {
                // s_EmptyMapParam never gets a name, so this turns an empty name into null. A
                // parameter that is otherwise at its defaults, with an empty rather than null
                // name, can then still equal the template below.
                mapParam.MapName = s_EmptyMapParam.MapName;
            }

            //空mapParam的情况先要处理
            if (object.Equals(mapParam, s_EmptyMapParam))
            {
				result = new MapParam(referMapParam);
				//当MapParam为null的时候，不应该要UserToken  当图层中含有WMS时，需要使用该token
				result.UserToken = null;
				result.TrackingLayer = null;
				mapParam = result;

                return;
            }
            //名字为空的情况，
            if (string.IsNullOrEmpty(mapParam.MapName))
            {
                mapParam.MapName = referMapParam.MapName;
            }

            // Once a name is set it must match the reference's name; a different non-empty name
            // throws instead of being overwritten.
            if (mapParam.MapName != referMapParam.MapName)
            {
                throw new InvalidOperationException("the mapParam.MapName is not equal to referMapParam.MapName.");
            }

            // From here on, result is the caller's own object, so every assignment below edits it
            // in place.
            result = mapParam;

            if (result.PJCoordSys == null && referMapParam.PJCoordSys != null)
			{
				result.PJCoordSys = new PJCoordSys(referMapParam.PJCoordSys);
			}
			// Layers are taken from the reference only when the caller supplied none or an empty
			// array. A non-empty array is kept even if its length differs from the reference's.
			if (result.Layers == null || result.Layers.Length == 0)
            {
                if (referMapParam.Layers != null)
                {
                    result.Layers = new Layer[referMapParam.Layers.Length];
                    for (int i = 0; i < referMapParam.Layers.Length; i++)
                    {
                        result.Layers[i] = new Layer(referMapParam.Layers[i]);
                    }
                }
            }

            //对Layer进行整形，将原来需要在客户端做的规整工作放在这里处理
            if (result.Layers != null)
            {
                foreach (Layer layer in result.Layers)
                {
                    if (layer != null && layer.ThemeLabel != null && layer.ThemeLabel.AutoAvoidPriority != null)
                    {
                        layer.ThemeLabel.AutoAvoidPriority.SetNullFieldsWithDafaultValues();
                    }
                }
            }

            // MapBounds always ends up equal to the reference's. A missing one is copied, and a
            // different one has its corners overwritten in place, so anything sharing that MapRect
            // sees the new values.
            if (result.MapBounds == null)
            {
                result.MapBounds = new MapRect(referMapParam.MapBounds);
            }
			else if (!result.MapBounds.Equals(referMapParam.MapBounds))
			{
				result.MapBounds.LeftBottom.X = referMapParam.MapBounds.LeftBottom.X;
				result.MapBounds.LeftBottom.Y = referMapParam.MapBounds.LeftBottom.Y;
				result.MapBounds.RightTop.X = referMapParam.MapBounds.RightTop.X;
				result.MapBounds.RightTop.Y = referMapParam.MapBounds.RightTop.Y;
			}
            // A missing or non-positive ViewBounds is replaced by a copy of the reference's, moved
            // to Center when the caller gave one.
            if ((result.ViewBounds == null) || (result.ViewBounds.Width <= 0) || (result.ViewBounds.Height <= 0))
            {
                result.ViewBounds = new MapRect(referMapParam.ViewBounds);
                if (result.Center != null)
                {
                    result.ViewBounds.MoveToCenter(result.Center);
                }
            }
            // Any side shorter than 1e-15 map units is raised to a 1e-15 square around the old
            // center, so later divisions by the width or height of the bounds stay finite.
            // Example: a width of 1e-20 becomes 1e-15.
            if ((result.ViewBounds.Width < 0.000000000000001)  || (result.ViewBounds.Height < 0.000000000000001))
            {
                MapCoord orgCenter = result.ViewBounds.Center;
                result.ViewBounds = new MapRect(0,0,0.000000000000001,0.000000000000001);
                result.ViewBounds.MoveToCenter(orgCenter);
            }
            if (result.Center == null)
            {
                result.Center = result.ViewBounds.Center;
            }
	        // A tiny positive scale is raised to 1e-15, and zero or a negative value takes the
	        // reference scale. Example: 1e-20 becomes 1e-15; 0 or -5 becomes
	        // referMapParam.MapScale.
	        if (result.MapScale < 0.000000000000001)
            {
                if (result.MapScale > 0)
                {
                    result.MapScale = 0.000000000000001;
                }
                else
                {
					result.MapScale = referMapParam.MapScale;
                }
            }
            if (result.CoordsSys == null)
            {
				if(referMapParam.CoordsSys != null)
				{
					result.CoordsSys = new MapCoordsSys(referMapParam.CoordsSys);
				}
            }
            // A missing Option becomes a copy of the reference's. An existing one is merged
            // through MapOption.Standardize, which may replace the field since it is passed by
            // ref.
            if (result.Option == null)
            {
                result.Option = new MapOption(referMapParam.Option);
            }
            else
            {
                MapOption.Standardize(ref result.Option, referMapParam.Option);
            }
            // The viewer is replaced only when it is missing or has a non-positive width or
            // height; any valid size is kept.
            if ((result.Viewer == null) || (result.Viewer.Width <= 0) || (result.Viewer.Height <= 0))
            {
                result.Viewer = new PixelRect(referMapParam.Viewer);
            }
			// Only an unset value is inherited; an explicit true or false from the caller stays.
			if (!result.DynamicProjection.HasValue)
			{
				result.DynamicProjection = referMapParam.DynamicProjection;
			}
			mapParam = result;
        }
		#endregion 保证MapParam的所有参数满足设置关系

		/// <summary>
		/// Default-constructed template, used only as the comparison target in Standardize. Nothing
		/// in this class modifies it, and all calls share it.
		/// </summary>
		private static MapParam s_EmptyMapParam = new MapParam();

		/// <summary>
		/// <para>${Utility_MapParam_RectifyType_D}</para>
		/// <para>${Utility_MapParam_RectifyType_Values}</para>
		/// </summary>
		/// <value>
		/// 	<para><see cref="SuperMap.IS.Utility.MapParam.RectifyType.Default"/>: ${Utility_MapParam_RectifyType_Member1}</para>
		/// 	<para><see cref="SuperMap.IS.Utility.MapParam.RectifyType.ByCenterAndMapScale"/>: ${Utility_MapParam_RectifyType_Member2}</para>
		/// 	<para><see cref="SuperMap.IS.Utility.MapParam.RectifyType.ByViewBounds"/>: ${Utility_MapParam_RectifyType_Member3}</para>
		/// </value>
        public enum RectifyType
        {
			/// <summary>
			/// <para>${Utility_MapParam_RectifyType_D}</para>
			/// </summary>
			Default,
			/// <summary>
			/// <para>${Utility_MapParam_RectifyType_ByCenterAndMapScale_D}</para>
			/// </summary>
			ByCenterAndMapScale,
			/// <summary>
			/// <para>${Utility_MapParam_RectifyType_ByViewBounds_D}</para>
			/// </summary>
			ByViewBounds,
			/// <summary>
			/// <para>以中心点为准：按中心点和比例尺重建可视范围</para>
			/// </summary>
			CenterAsPriority
        }

		/// <summary>
		/// <para>${Utility_MapParam_UserToken_D}</para>
		/// </summary>
		public UserInfo UserToken;
		/// <summary>
		/// <para>${Utility_MapParam_MapName_D}</para>
		/// </summary>
		public string MapName;
		/// <summary>
		/// <para>${Utility_MapParam_Frequency_D}</para>
		/// </summary>
		public MapFrequency Frequency;
		/// <summary>
		/// <para>${Utility_MapParam_MapScale_D}</para>
		/// </summary>
		public double MapScale;
		/// <summary>
		/// <para>${Utility_MapParam_MaxScale_D}</para>
		/// </summary>
		public double MaxScale;
		/// <summary>
		/// <para>${Utility_MapParam_MinScale_D}</para>
		/// </summary>
		public double MinScale;
		/// <summary>
		/// <para>${Utility_MapParam_Center_D}</para>
		/// </summary>
		public MapCoord Center;
		/// <summary>
		/// <para>${Utility_MapParam_MapBounds_D}</para>
		/// </summary>
		public MapRect MapBounds;
		/// <summary>
		/// <para>${Utility_MapParam_ViewBounds_D}</para>
		/// </summary>
		public MapRect ViewBounds;
		/// <summary>
		/// <para>${Utility_MapParam_Option_D}</para>
		/// </summary>
		public MapOption Option;
		/// <summary>
		/// <para>${Utility_MapParam_Viewer_D}</para>
		/// </summary>
		public PixelRect Viewer;
		/// <summary>
		/// <para>${Utility_MapParam_ReturnImage_D}</para>
		/// </summary>
		public bool ReturnImage;
		/// <summary>
		/// <para>${Utility_MapParam_ImageReturnType_D}</para>
		/// </summary>
		public ImageReturnType ImageReturnType;
		/// <summary>
		/// <para>${Utility_MapParam_Layers_D}</para>
		/// </summary>
		public Layer[] Layers;
		/// <summary>
		/// <para>${Utility_MapParam_ReturnLayers_D}</para>
		/// </summary>
		public bool ReturnLayers;
		/// <summary>
		/// <para>${Utility_MapParam_TrackingLayer_D}</para>
		/// </summary>
		public TrackingLayer TrackingLayer;
		/// <summary>
		/// <para>${Utility_MapParam_CoordsSys_D}</para>
		/// </summary>
		[Obsolete]
		public MapCoordsSys CoordsSys;
		/// <summary>
		/// <para>${Utility_MapParam_CustomParams_D}</para>
		/// </summary>
		public string CustomParams;

		/// <summary>
		/// <para>${Utility_MapParam_DynamicProjection_D}</para>
		/// </summary>
		public bool? DynamicProjection;

        /// <summary>
        /// <para>${Utility_MapParam_PJCoordSys}</para>
        /// </summary>
        public PJCoordSys PJCoordSys;
        /// <summary>
        /// <para>${Utility_MapParam_PreferredRectifyType_D}</para>
        /// </summary>
        public RectifyType PreferredRectifyType;
    }
}
