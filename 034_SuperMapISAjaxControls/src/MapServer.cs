/*
 * Describes a MapServer endpoint as an address and a port that fall back to localhost:8800 when
 * unset or out of range. MapServerConverter lets the designer and markup parser turn it to and
 * from a string such as "host,port". MapScaleCollection keeps MapScale items in an ArrayList,
 * finds them by position or by MapName, and saves and restores their view state as a Pair of index
 * and state lists. Each MapScale carries a map name and a scales string, both read back as null
 * when empty, plus an HTML attribute collection built on first use. MapScaleCollectionEditor
 * chooses the text shown for each item in the designer's collection editor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// MapControl 所需的 MapServer 实体类，描述一个跨域要访问的 MapServer 服务提供者。说明该跨域路径是授权的
    /// </summary>
	[TypeConverter(typeof(MapServerConverter))]
	public class MapServer
	{
        /// <summary>
        /// Fallback values used by the parameterless constructor and by the property getters
        /// whenever the stored value is empty or out of range; the DefaultValue attributes also
        /// refer to them.
        /// </summary>
        private const string DEFAULT_ADDRESS = "localhost";
        private const int DEFAULT_PORT = 8800;

        /// <summary>
        /// MapServer 类的新实例。
        /// </summary>
		public MapServer() : this(DEFAULT_ADDRESS, DEFAULT_PORT)
		{
		}
		
        /// <summary>
        /// 使用指定的 MapServer 地址和端口创建 MapServer 类的新实例。
        /// </summary>
        /// <param name="address">MapServer 的 Ip 地址。</param>
        /// <param name="port">MapServer 的监听端口。</param>
        public MapServer(string address, int port)
        {
            Address = address;
            Port = port;
        }

        /// <summary>
        /// 使用指定的 MapServer 地址和端口创建 MapServer 类的新实例。
        /// </summary>
        /// <param name="address">MapServer 的 Ip 地址。</param>
        /// <param name="port">MapServer 的监听端口。</param>
        public MapServer(string address, string port)
        {
            Address = address;
            // int.Parse throws FormatException for non-numeric text and OverflowException for
            // values beyond int; a parsed value outside the accepted range is dropped by the Port
            // setter.
            Port = int.Parse(port, NumberFormatInfo.CurrentInfo);
        }
		
        /// <summary>
        /// Starts as the empty string, so a null or empty address passed to a constructor leaves it
        /// empty until the getter first replaces it with the default.
        /// </summary>
        private string _address = string.Empty;
        
        #region 属性
        /// <summary>
        /// 获取或设置 MapServer 的 Ip 地址。
        /// </summary>
        [LocalizedDescription("MapControl_Des_Addr")]
        [DefaultValue(DEFAULT_ADDRESS)]
        [NotifyParentProperty(true)]
        public string Address
        {
            get 
            {
                // Replaces an empty or null stored value with the default on read and writes that
                // default back, so later reads return it directly.
                if (_address == null || _address.Length == 0)
                {
                    _address = DEFAULT_ADDRESS;
                }

                return _address;
            }
            set 
            {
                // Null or empty input is ignored and the previous address is kept, so an address
                // can never be cleared back to empty through this setter.
                _address = value != null && value.Length > 0 ? value : _address;
            }
        } 

        /// <summary>
        /// Starts at 0, so if the constructor's port is rejected the getter reports the default
        /// instead.
        /// </summary>
        private int _port;
        /// <summary>
        /// 获取或设置 MapServer 的端口号。
        /// </summary>
        [LocalizedDescription("MapControl_Des_Port")]
        [DefaultValue(DEFAULT_PORT)]
        [NotifyParentProperty(true)]
        public int Port
        {
            get 
            {
                // The getter accepts 1024 through 65535; anything else, including the initial 0,
                // is replaced by 8800 and stored.
                if (_port < 1024 || _port > 65535)
                {
                    _port = DEFAULT_PORT;
                }
                
                return _port;
            }
            set 
            {
                // Only 1025 through 65535 are accepted; otherwise the old value stays. For
                // example, new MapServer("host", 80) keeps _port at 0, and Port then reads 8800.
                _port = value > 1024 && value < 65536 ? value : _port;
            }
        }

        #endregion

        #region 重载方法
        /// <summary>
        /// 判断两个 MapServer 实例是否相等。
        /// </summary>
        /// <param name="obj"> MapServer 实例。</param>
        /// <returns><see cref="bool"/>.一个值，该值指示本实例是否等于指定的对象。</returns>
        public override bool Equals(object obj)
        {
            MapServer ms = obj as MapServer;
            // Compares through the properties, so two instances whose stored values differ but
            // read back as the same defaults still count as equal.
            return ms != null && ms.Address == Address && ms.Port == Port;
        }

        /// <summary>
        /// 获取此对象的哈希代码。
        /// </summary>
        /// <returns><see cref="int"/>。32 哈希代码。</returns>
        public override int GetHashCode()
        {
            // Combines the hash codes of the backing fields with XOR rather than the normalized
            // property values.
            return this._address.GetHashCode() ^ this._port.GetHashCode();
        }

        /// <summary>
        /// 返回表示当前对象的字符串。
        /// </summary>
        public override string ToString()
        {
            // Uses a colon and the raw fields, unlike the converter, which uses the culture's list
            // separator and the normalized properties.
            return this._address + ":" + this._port;
        }
        #endregion
    }


    /// <summary>
    /// MapServerConverter 类提供将 MapServer 对象转换为其他表示形式的能力。
    /// </summary>
	public class MapServerConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// 确定此转换器是否可以将所给类型的对象转换为 MapServer 类型的对象。
		/// </summary>
		/// <param name="context"><see cref="ITypeDescriptorContext"/>。可为该转换器提供附加上下文信息的 System.ComponentModel.ITypeDescriptorContext.</param>
		/// <param name="sourceType"><see cref="Type"/>。要转换为 MapServer 对象的类型。</param>
		/// <returns>true 表示转换器可以执行转换；否则为 false。</returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings are the only extra source type; every other type is left to
			// ExpandableObjectConverter.
			if (sourceType == typeof(string))
				return true;
			
			return base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// 确定此转换器是否可以将 MapServer 类型的对象转换为指定的类型。
		/// </summary>
		/// <param name="context"><see cref="ITypeDescriptorContext"/>。可为该转换器提供附加上下文信息的 System.ComponentModel.ITypeDescriptorContext.</param>
		/// <param name="destinationType"><see cref="Type"/>。需要将 MapServer 对象转换为的类型。</param>
		/// <returns>true。如果此转换器可以执行转换；否则为 false。</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;
			
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// 将指定的对象转换为 MapServer 对象。
		/// </summary>
		/// <param name="context"><see cref="ITypeDescriptorContext"/>。可为该转换器提供附加上下文信息的 System.ComponentModel.ITypeDescriptorContext。</param>
		/// <param name="culture"><see cref="CultureInfo"/>。指定区域性信息的 System.Globalization.CultureInfo，该区域性信息用来对转换进行本地化。</param>
		/// <param name="value"><see cref="object"/>。要转换的 System.Object。</param>
		/// <returns><see cref="MapServer"/>。转换后的 value。</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// A null or empty value yields a MapServer holding the defaults, localhost and 8800.
			if (value == null)
				return new MapServer();

			if (value is string)
			{
				string s = (string)value;
                if (s.Length == 0)
                    return new MapServer();

				// Splits on the first character of the culture's list separator; with a comma
				// separator, "myhost,9000" gives ["myhost", "9000"]. Anything other than exactly
				// two parts, such as "myhost" or "a,b,c", throws ArgumentException.
				string[] parts = s.Split(culture.TextInfo.ListSeparator[0]);
				if (parts.Length != 2)
					throw new ArgumentException(Resources.MapServerConverter_Des_invalidMapServer, "value");
				// The port text is parsed with the current thread culture, not the culture
				// argument, and then passes through the Port setter's range check.
				return new MapServer(parts[0], int.Parse(parts[1], NumberFormatInfo.CurrentInfo));
			}
			
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// 将值的输入对象转换为指定类型。
		/// </summary>
		/// <param name="context"><see cref="ITypeDescriptorContext"/>。可为该转换器提供附加上下文信息的 System.ComponentModel.ITypeDescriptorContext。</param>
		/// <param name="culture"><see cref="CultureInfo"/>。指定区域性信息的 System.Globalization.CultureInfo，该区域性信息用来对转换进行本地化。</param>
		/// <param name="value"><see cref="object"/>。要转换的 System.Object。</param>
		/// <param name="destinationType"><see cref="Type"/>。该 value 参数应转换成的 System.Type。</param>
		/// <returns><see cref="object"/>。转换后的 value。</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Any non-null value that is not a MapServer is rejected before the destination type
			// is checked.
			if ((value != null) && !(value is MapServer))
				throw new ArgumentException(Resources.MapServerConverter_Des_invalidMapServer, "value");


			if (destinationType == typeof(string))
			{
				if (value == null)
					return string.Empty;
                
                MapServer ms = (MapServer)value;
				TypeConverter intConverter = TypeDescriptor.GetConverter(typeof(int));
                // Joins the normalized Address and the port, formatted by the standard int
                // converter, with the full list-separator string; ConvertFrom splits on that
                // separator's first character only.
                return string.Join(culture.TextInfo.ListSeparator, new string[2] { ms.Address, intConverter.ConvertToString(context, culture, ms.Port) });
			}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

    /// <summary>
    /// MapControl 持有的 MapScale 集合，用于管理 MapScale 集合的公共容器。
    /// </summary>
    public sealed class MapScaleCollection : System.Collections.IList, System.Web.UI.IStateManager
    {
        /// <summary>
        /// Holds MapScale items, although the explicit IList members store any object handed to
        /// them.
        /// </summary>
        private System.Collections.ArrayList _mapScales;

        private StateBag _state;
        /// <summary>
        /// Set by TrackViewState and reported through IStateManager.IsTrackingViewState.
        /// </summary>
        private bool _marked;

        /// <summary>
        /// MapScaleCollection 类的新实例。
        /// </summary>
        public MapScaleCollection()
        {
            this._mapScales = new ArrayList();
        }

        #region 属性

        /// <summary>
        /// 获取或设置集合中的某一项。
        /// </summary>
        /// <param name="index">项的索引。</param>
        public MapScale this[int index]
        {
            get
            {
                // Out-of-range indexes throw ArgumentOutOfRangeException from the ArrayList; a
                // stored null is returned as null.
                if (this._mapScales[index] != null)
                {
                    return (MapScale)this._mapScales[index];
                }
                return null;
            }
            set 
            {
                this._mapScales[index] = value;
            }
        }

        /// <summary>
        /// 获取或设置集合中的某一项。
        /// </summary>
        /// <param name="mapName">MapControl 控件的名称。</param>
        public MapScale this[string mapName]
        {
            get
            {
                // Returns the first item whose MapName matches. Because MapName reads back as null
                // when empty, a null key matches items with no name.
                for (int i = 0; i < _mapScales.Count; i++)
                {
                    MapScale mapScale = (MapScale)_mapScales[i];
                    if (mapScale.MapName == mapName)
                    {
                        return mapScale;
                    }
                }
                return null;
            }
            set 
            {
                // Unlike the getter, this replaces every item with a matching MapName, and it adds
                // nothing when none matches.
                for (int i = 0; i < _mapScales.Count; i++)
                {
                    MapScale mapScale = (MapScale)_mapScales[i];
                    if (mapScale.MapName == mapName)
                    {
                        _mapScales[i] = value;
                    }
                }                
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 将对象添加到集合的结尾处。
        /// </summary>
        /// <param name="value"><see cref="MapScale"/> 对象。</param>
        public int Add(MapScale value)
        {
            return this._mapScales.Add(value);
        }

        /// <summary>
        /// 确定集合中是否包含特定值。
        /// </summary>
        /// <param name="value"><see cref="MapScale"/> 对象。</param>
        public bool Contains(MapScale value)
        {
            return this._mapScales.Contains(value);
        }

        /// <summary>
        /// 确定集合中特定项的索引。
        /// </summary>
        /// <param name="value"><see cref="MapScale"/> 对象。</param>
        public int IndexOf(MapScale value)
        {
            return this._mapScales.IndexOf(value);
        }

        /// <summary>
        /// 将一项插入集合中指定的索引处。
        /// </summary>
        /// <param name="index">该值的从零开始的索引。</param>
        /// <param name="value"><see cref="MapScale"/> 对象。</param>
        public void Insert(int index, MapScale value)
        {
            this._mapScales.Insert(index, value);
        }

        /// <summary>
        /// 从集合中移除特定对象的第一个匹配项。
        /// </summary>
        /// <param name="value"><see cref="MapScale"/> 对象。</param>
        public void Remove(MapScale value)
        {
            this._mapScales.Remove(value);
        }

        internal object SaveViewState()
        {
            // Parallel lists: indexes[k] is the position of the item whose saved state is
            // stateValues[k].
            ArrayList indexes = new ArrayList();
            ArrayList stateValues = new ArrayList();
            for (int i = 0; i < this.Count; i++)
            {
                object state = this[i].SaveViewState();
                if (state != null)
                {
                    indexes.Add(i);
                    stateValues.Add(state);
                }
            }
            // An empty collection saves null, so no state is written for it.
            if (indexes.Count > 0)
            {
                return new Pair(indexes, stateValues);
            }
            return null;
        }
        internal void LoadViewState(object state)
        {
            // Anything that is not a Pair, including null, is ignored and leaves the collection
            // unchanged.
            if ((state != null) && (state is Pair))
            {
                Pair pair = (Pair)state;
                ArrayList indexes = (ArrayList)pair.First;
                ArrayList stateValues = (ArrayList)pair.Second;
                for (int i = 0; i < indexes.Count; i++)
                {
                    int index = (int)indexes[i];
                    // An index inside the current count updates the existing item in place.
                    if (index < this.Count)
                    {
                        this[index].LoadViewState(stateValues[i]);
                    }
                    else
                    {
                        // An index beyond the count appends a new item at the end instead of
                        // placing it at that index. Loading indexes [0, 3] into an empty
                        // collection therefore produces two items, at positions 0 and 1.
                        MapScale mapScale = new MapScale();
                        mapScale.LoadViewState(stateValues[i]);
                        this.Add(mapScale);
                    }
                }
            }
        }
        internal void TrackViewState()
        {
            // Marks the collection and then each item present now; items added afterwards are not
            // marked by this call.
            this._marked = true;
            for (int i = 0; i < this.Count; i++)
            {
                this[i].TrackViewState();
            }
        }
        #endregion

        #region Implements ICollection
        public void CopyTo(System.Array array, int index)
        {
            this._mapScales.CopyTo(array, index);
        }

        public int Count
        {
            get { return this._mapScales.Count; }
        }

        public bool IsSynchronized
        {
            get { return this._mapScales.IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return this._mapScales.SyncRoot; }
        }
        #endregion

        #region Implements IEnumerable
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this._mapScales.GetEnumerator();
        }
        #endregion

        #region Implements IList
        /// <summary>
        /// Stores the object as given; the typed indexer later casts it back to MapScale.
        /// </summary>
        int System.Collections.IList.Add(object value)
        {
            return (this._mapScales.Add(value));
        }

        public void Clear()
        {
            this._mapScales.Clear();
        }


        bool System.Collections.IList.Contains(object value)
        {
            return this._mapScales.Contains(value);
        }

        int System.Collections.IList.IndexOf(object value)
        {
            return this._mapScales.IndexOf(value);
        }

        void System.Collections.IList.Insert(int index, object value)
        {
            this._mapScales.Insert(index, value);
        }

        public bool IsFixedSize
        {
            get { return this._mapScales.IsFixedSize; }
        }

        public bool IsReadOnly
        {
            get { return this._mapScales.IsReadOnly; }
        }

        void System.Collections.IList.Remove(object value)
        {
            this._mapScales.Remove(value);
        }

        public void RemoveAt(int index)
        {
            this._mapScales.RemoveAt(index);
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // A non-MapScale value throws InvalidCastException here before anything is stored.
                this[index] = (MapScale)value;
            }
        }
        #endregion

        #region Implements IStateManager
        bool IStateManager.IsTrackingViewState
        {
            get {return this._marked;}
        }

        void IStateManager.LoadViewState(object state)
        {
            LoadViewState(state);
        }

        object IStateManager.SaveViewState()
        {
            return this.SaveViewState();
        }

        void IStateManager.TrackViewState()
        {
            TrackViewState();
        }
        #endregion

    }

    /// <summary>
    /// MapScale 类 MapControl 双比例尺操作的实体类，在 aspx 中访问子元素时，访问 MapScale
    /// </summary>
    public class MapScale : IStateManager, IParserAccessor, IAttributeAccessor
    {
        /// <summary>
        /// Both the name and the scales are kept as plain strings; the getters turn empty into
        /// null.
        /// </summary>
        private string _mapName;
        private string _scales;
        private bool _marked;
        private System.Web.UI.AttributeCollection _attributes;

        /// <summary>
        /// 初始化 MapScale 类的新实例。
        /// </summary>
        public MapScale()
        {
        }

        #region 属性
        /// <summary>
        /// 获取或设置 MapControl 控件的名称。
        /// </summary>
        public string MapName
        {
            get
            {
                // Empty is reported as null, which lets the collection's string indexer and view
                // state treat unnamed items uniformly.
                if (string.IsNullOrEmpty(_mapName))
                {
                    return null;
                }
                return this._mapName;
            }
            set
            {
                this._mapName = value;
            }
        }

        /// <summary>
        /// 获取或设置 MapControl 双比例尺操作的比例尺
        /// </summary>
        public string Scales
        {
            get
            {
                // As with MapName, an empty scales string reads back as null.
                if (string.IsNullOrEmpty(this._scales))
                {
                    return null;
                }
                return this._scales;
            }
            set
            {
                this._scales = value;
            }
        }

        /// <summary>
        /// 获取此对象的 HTML 属性集合。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public System.Web.UI.AttributeCollection Attributes
        {
            get
            {
                if (_attributes == null)
                {
                    // The attribute bag is created on first access with case-insensitive keys, so
                    // "Style" and "style" refer to the same attribute.
                    StateBag bag = new StateBag(true);
                    this._attributes = new System.Web.UI.AttributeCollection(bag);
                }

                return this._attributes;
            }
        }
        #endregion

        #region 公共方法

        internal object SaveViewState()
        {
            string strMapName = null;
            string strScales = null;
 
            strMapName = this.MapName;
            strScales = this.Scales;

            // Always returns a Pair, even when both parts are null, so the collection's
            // SaveViewState records an entry for every item.
            return new Pair(strMapName, strScales);
        }

        internal void LoadViewState(object state)
        {
            if (state is Pair) 
            {
                Pair pair = (Pair)state;
                // A null saved name leaves the current name unchanged, while Scales below is
                // always overwritten, even with null.
                if (pair.First != null)
                {
                    this.MapName = (string)pair.First;
                }               
                // A non-string Second value throws InvalidCastException here.
                this.Scales = (string)pair.Second;
            }
        }

        internal void TrackViewState() 
        {
            this._marked = true;
        }
        #endregion

        #region 显式接口定义

        bool IStateManager.IsTrackingViewState
        {
            get { return this._marked; }
        }

        void IStateManager.LoadViewState(object state)
        {
            LoadViewState(state);
        }

        object IStateManager.SaveViewState()
        {
            return this.SaveViewState();
        }

        void IStateManager.TrackViewState()
        {
            TrackViewState();
        }

        void IParserAccessor.AddParsedSubObject(object obj)
        {
            // Only the MapName of a nested MapScale is copied; its Scales is not, and any other
            // parsed object, such as literal text, is ignored.
            if (obj is MapScale)
            {
                MapName = ((MapScale)obj).MapName;
            }
        }

        string IAttributeAccessor.GetAttribute(string key)
        {
            return this.Attributes[key];
        }

        void IAttributeAccessor.SetAttribute(string key, string value)
        {
            this.Attributes[key] = value;
        }
        #endregion
    }

    /// <summary>
    /// Mapcontrol 双比例尺操作的 MapScale 集合的编辑器。
    /// </summary>
    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
    public class MapScaleCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        /// <summary>
        /// MapScaleCollectionEditor 类的新实例。
        /// </summary>
        public MapScaleCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// 指示是否支持 MapScale 类型的多个实例。
        /// </summary>
        protected override bool CanSelectMultipleInstances()
        {
            // Returning false means the editor's Add button creates one MapScale at a time.
            return false;
        }

        /// <summary>
        /// 获取 MapScaleCollection 集合编辑器的帮助主题标识符。
        /// </summary>
        protected override string HelpTopic
        {
            get
            {
                return "net.ComponentModel.CollectionEditor";
            }
        }

        /// <summary>
        /// 获取要为嵌套对象显示的文本的方法，在集合编辑器模式中呈现每个集合项来显示名称。
        /// </summary>
        /// <param name="value"><see cref="object"/>。要呈现代表性文本的项。</param>
        /// <returns><see cref="string"/>。描述该对象的文本。</returns>
        protected override string GetDisplayText(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            string displayText;
            // The item's own MapName is tried first, so a named MapScale is listed by its name.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(value)["MapName"];
            if ((pd != null) && (pd.PropertyType == typeof(string)))
            {
                displayText = (string)pd.GetValue(value);
                if ((displayText != null) && (displayText.Length > 0))
                {
                    return displayText;
                }
            }

            // The next candidate is the default property of the collection type, whose value is
            // read from the item. A dotted value such as "a.b.c" is shown as "c".
            pd = TypeDescriptor.GetDefaultProperty(this.CollectionType);
            string[] parsedText;
            if ((pd != null) && (pd.PropertyType == typeof(string)))
            {
                displayText = (string)pd.GetValue(value);
                if ((displayText != null) && (displayText.Length > 0))
                {
                    // Keeps only the segment after the last dot; a value without dots is returned
                    // whole.
                    parsedText = displayText.Split(new char[1] { '.' });
                    return parsedText[parsedText.Length - 1];
                }
            }

            // If no property gave text, the item's type converter string is used, again trimmed to
            // its last dotted segment.
            displayText = TypeDescriptor.GetConverter(value).ConvertToString(value);
            if ((displayText != null) && (displayText.Length != 0))
            {
                parsedText = displayText.Split(new char[1] { '.' });
                return parsedText[parsedText.Length - 1];
            }

            // The last fallback is the short type name, for example "MapScale".
            return value.GetType().Name;
        }
    }
}
