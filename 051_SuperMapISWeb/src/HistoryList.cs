/*
 * Keeps a bounded back/forward history of MapImage results with a cursor. Add appends after the
 * cursor and drops any entries ahead of it; when the list is full and the cursor is at the end, it
 * also drops the oldest entry. Previous and Next move the cursor one step and stop at either end.
 * Current and GetLastMapParam read without moving it. The three fields are serialized by name so
 * the history can be stored and restored.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SuperMap.IS.Utility;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 历史记录。
    /// </summary>
    [Serializable]
    public sealed class HistoryList : ISerializable
    {
        /// <summary>
        /// Entries are ordered oldest first; Add only appends, so later positions are newer.
        /// </summary>
        private ArrayList _list;

        //当前的地图图片的位置
        private int _index;

        private int _maxLength = 5;

        /// <summary>
        /// 构造默认的结果图片地图操作链
        /// </summary>
        public HistoryList()
        {
            //初始化
            _index = -1;
            // An index of -1 with an empty list means there is no current entry; GetLastMapParam
            // treats this as nothing to search.
            _list = new ArrayList();
        }

        /// <summary>
        /// 构造默认的结果图片地图操作链
        /// </summary>
        /// <param name="maxLength">地图操作链最大构长度。</param>
        public HistoryList(int maxLength)
            : this()
        {
            // Zero is accepted. A negative length throws here, whereas the MaxLength setter
            // silently ignores one.
            if (maxLength < 0)
            {
                throw new ArgumentOutOfRangeException("maxLength");
            }
            _maxLength = maxLength;
        }

        /// <summary>
        /// 地图操作链最大长度。
        /// </summary>
        /// <remarks>
        /// 地图操作链最大长度。
        /// </remarks>
        public int MaxLength
        {
            get { return _maxLength; }
            set 
            {
                // Negative values are ignored and the old length is kept; lowering the length does
                // not remove entries already stored.
                if(value>=0)
                {
                    _maxLength = value;
                }
            }
        }

        /// <summary>
        /// 向历史链增加地图
        /// </summary>
        /// <param name="mapImage">地图对象。</param>
        public void Add(MapImage mapImage)
        {
            // When there is room, entries ahead of the cursor (left by Previous) are discarded
            // before appending. Example: capacity 5, list A,B,C with the cursor on A; adding D
            // removes C and B, giving A,D with the cursor on D.
            if (_list.Count < _maxLength)
            {
                while (_list.Count - 1 > _index)
                {
                    _list.RemoveAt(_list.Count - 1);
                }

                _index = _index + 1;
                _list.Add(mapImage);

            }
            else
            {
                // When full with the cursor at the end, removing the head shifts every entry down
                // one, so the cursor stays on the last slot, which now holds the new entry.
                // Example: capacity 3, A,B,C at cursor 2; adding D gives B,C,D at cursor 2.
                if (_index == _list.Count - 1)//当前的地图是处于链表的最后一个位置  
                {
                    if (_list.Count > 0)
                    {
                        _list.RemoveAt(0);
                    }
                    
                    _list.Add(mapImage);
                }
                else
                {
                    // When full but moved back, removing the entries after the cursor frees space,
                    // so the oldest entries are kept.
                    for (int i = _list.Count - 1; i > _index; i--)
                    {
                        _list.RemoveAt(i);
                    }
                    _index = _index + 1;
                    _list.Add(mapImage);
                }
            }
        }

        /// <summary>
        /// 获取预览地图对象。
        /// </summary>
        /// <returns>地图对象。</returns>
        /// <remarks>
        /// 改变索引并返回地图对象。
        /// </remarks>
        public MapImage Previous()
        {
            // At the first entry, or before any, the cursor is left unchanged and the first entry
            // is returned.
            if (_index < 1)
            {
                return (MapImage)_list[0];
            }
            _index--;
            return (MapImage)_list[_index]; 
        }

        /// <summary>
        /// 获取后续地图对象。
        /// </summary>
        /// <returns>地图图片对象。</returns>
        /// <remarks>
        /// 改变索引并返回地图对象。
        /// </remarks>
        public MapImage Next()
        {
            // Advances only when an entry exists after the cursor; at the last entry it returns
            // that entry again.
            if (_list.Count > 1 && _index < (_list.Count - 1))
            {
                _index++;
            }
            return (MapImage)_list[_index];
        }

        /// <summary>
        /// 获取指定地图的最后一次出现的 <see cref="MapParam"/>
        /// </summary>
        /// <param name="mapName">指定地图名。</param>
        /// <returns>最后一次出现的 <see cref="MapParam"/>。</returns>
        /// <remarks>
        /// 获取指定地图的最后一次出现的 <see cref="MapParam"/>（不会改变索引而只做对象返回）。
        /// </remarks>
        public MapParam GetLastMapParam(string mapName)
        {
            // Returns null while there is no current position (_index is -1).
            if (_index < 0) //处于第一次预览前
            {
                return null;
            }
            // Searches from the cursor back to the oldest entry, so entries ahead of the cursor
            // are ignored and the nearest earlier match wins.
            for (int i = _index; i >= 0; i--)
            {
                MapImage mapImage = (MapImage)_list[i];
                MapParam mapParam = mapImage.ReturnMapParam;

                if (mapParam.MapName.Equals(mapName))
                {
                    return new MapParam(mapParam);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取当前地图图片对象。
        /// </summary>
        /// <returns>当前地图图片对象。</returns>
        /// <remarks>
        /// 获取当前地图图片对象。
        /// </remarks>
        public MapImage Current()
        {
            if (_list.Count == 0)
            {
                return null;
            }
            // When the cursor is behind the last entry, the cursor's entry is returned; otherwise
            // the last entry is.
            if (_list.Count > 1 && _index < (_list.Count - 1))
            {
                return (MapImage)_list[_index];
            }
            return (MapImage)_list[_list.Count - 1];
        }

        /// <summary>
        /// Called by the serialization runtime; these key names must match the ones written in
        /// GetObjectData.
        /// </summary>
        private HistoryList(SerializationInfo info, StreamingContext context)
        {
            _maxLength = info.GetInt32("_maxLength");
            _list = (ArrayList) info.GetValue("_list", System.Type.GetType("System.Collections.ArrayList"));
            _index = info.GetInt32("_index");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_maxLength", _maxLength);
            info.AddValue("_list", _list);
            info.AddValue("_index", _index);
        }
    }
}
