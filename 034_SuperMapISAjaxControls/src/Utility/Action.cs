/*
 * Describes a client-side map action: a name, a cursor URL, a parameter string and the JavaScript
 * function names bound to each mouse event. Handlers are set either from name/value string pairs
 * or from a preset interaction model. Each Action also keeps its own list of server-side
 * ActionEvent handlers, which Invoke fires. ActionCollection stores actions in a hashtable keyed
 * by Name, so Add needs a new name while Insert replaces an existing entry.
 */
using System;
using System.Collections;
using System.Globalization;

using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using SuperMap.IS.Utility;
namespace SuperMap.IS.AjaxControls.Utility
{
    #region 成员
    public class Action
    {
        #region 成员

        /// <summary>
        /// Created in Action(string), which every public constructor chains to, so the event
        /// accessors and Invoke find a list.
        /// </summary>
        private EventHandlerList _handlerList;
        //单次事件使用的key
        private static readonly object _actionEventObject = new object();
        public readonly string Name;
        public bool Enable;
        public string Param;
        public string MapCursorUrl;
        public string OnActionStart;
        /// <summary>
        /// Each mouse handler holds the string "null" until a constructor assigns a function name.
        /// OnActionStart has no initializer and stays null unless a model sets it.
        /// </summary>
        public string OnMouseDown = "null";
        public string OnMouseMove = "null";
        public string OnMouseUp = "null";
        public string OnMouseWheel = "null";
        public string OnContextMenu = "null";
        public string OnClick = "null";
        public string OnDblClick = "null";
        #endregion

        #region 构造函数
        /// <summary>
        /// Prevents code outside the class from creating an Action without a name and handler list.
        /// </summary>
        private Action() { }

        public Action(string name)
        {
            Name = name;
            _handlerList = new EventHandlerList();
            Param = string.Empty;
            // The cursor path is built from the name: "ZoomIn" gives "images/cur_ZoomIn.cur".
            this.MapCursorUrl = "images/cur_" + name + ".cur";
        }

        /// <summary>
        /// 参数集范例如下:
        /// new Action("test","OnMouseDown","func1","OnMouseUp","func2")
        /// </summary>
        /// <param name="name"></param>
        /// <param name="args"></param>
        public Action(string name, params string[] args): this(name)
        {
            // args is read as pairs: each even position holds an event name, matched
            // case-insensitively, and the next item holds the function name. For
            // "OnMouseDown","func1","OnMouseUp","func2", OnMouseDown becomes "func1" and OnMouseUp
            // becomes "func2".
            if(args != null && args.Length > 0)
            {
                string arg_tyep;

                for(int i = 0, len = args.Length; i < len; i += 2)
                {
                    arg_tyep = args[i].ToLower(System.Globalization.CultureInfo.InvariantCulture);
                    switch(arg_tyep)
                    {
                        case "onmousedown":
                            this.OnMouseDown = args[i + 1];
                            break;
                        case "onmousemove":
                            this.OnMouseMove = args[i + 1];
                            break;
                        case "onmouseup":
                            this.OnMouseUp = args[i + 1];
                            break;
                        case "onclick":
                            this.OnClick = args[i + 1];
                            break;
                        case "ondblclick":
                            this.OnDblClick = args[i + 1];
                            break;
                        case "onmousewheel":
                            this.OnMouseWheel = args[i + 1];
                            break;
                        case "oncontextmenu":
                            this.OnContextMenu = args[i + 1];
                            break;
                        // Unknown keys are skipped together with their value. A recognized key in
                        // the last slot of an odd-length args throws IndexOutOfRangeException on
                        // args[i + 1].
                        default:
                            break;
                    }
                }
            }
        }

        public Action(string name, DefinedModel definedModel): this(name)
        {

            
            // A model fills only some handlers and the rest keep "null"; a value outside the enum
            // changes nothing.
            switch (definedModel)
            {
                #region 模型
                case DefinedModel.Click:
                    // Click reacts only to mouse-up and sets map.bActionStarted when the action
                    // starts.
                    this.OnMouseUp = "SMISOnMouseUp";
                    this.OnActionStart = "map.bActionStarted = true;";
                    break;
                case DefinedModel.Pan:
                    this.OnMouseDown = "SMISPanOnMouseDown";
                    this.OnMouseMove = "SMISPanOnMouseMove";
                    this.OnMouseUp = "SMISOnMouseUp";
                    break;
                case DefinedModel.DrawRect:
                    this.OnMouseDown = "SMISOnMouseDown";
                    this.OnMouseMove = "SMISRectOnMouseMove";
                    this.OnMouseUp = "SMISOnMouseUp";
                    break;
                // DrawLines and DrawPolygon use the same handlers and differ only in the
                // PolygonClosed flag set at start.
                case DefinedModel.DrawLines:
                    this.OnClick = "SMISPolygonOnMouseClick";
                    this.OnMouseMove = "SMISPolygonOnMouseMove";
                    this.OnDblClick = "SMISPolygonOnDblClick";
                    this.OnActionStart = "map.PolygonClosed = false;";
                    break;
                case DefinedModel.DrawPolygon:
                    this.OnActionStart = "map.PolygonClosed = true;";
                    this.OnClick = "SMISPolygonOnMouseClick";
                    this.OnMouseMove = "SMISPolygonOnMouseMove";
                    this.OnDblClick = "SMISPolygonOnDblClick";
                    break;
                case DefinedModel.DrawCircle:
                    this.OnMouseDown = "SMISOnMouseDown";
                    this.OnMouseMove = "SMISCircleOnMouseMove";
                    this.OnMouseUp = "SMISCircleOnMouseUp";
                    break;
                #endregion
            }

        }

        #endregion

        public enum DefinedModel
        {
            Click,
            Pan,
            DrawRect,
            DrawCircle,
            DrawLines,
            DrawPolygon
        }

        #region 发生事件，调用该方法触发与该事件关联的所有事件方法
        public void Invoke(object sender,SuperMap.IS.AjaxControl.Utility.ActionEventArgs e)
        {
            // The key is static but the list belongs to this instance, so only handlers added to
            // this Action run; all of them are combined under that one key.
            ActionEventHandler eventHandler = (ActionEventHandler)_handlerList[_actionEventObject];
            // With no registered handler, Invoke does nothing.
            if(eventHandler != null)
            {
                eventHandler(sender,e);
            }
        }
        #endregion

        #region 自定义事件

        public delegate void ActionEventHandler(object sender,SuperMap.IS.AjaxControl.Utility.ActionEventArgs e);

        /// <summary>
        /// 当操作被触发时出现
        /// <para type="description">当操作被触发时出现</para>
        /// </summary>
        public event ActionEventHandler ActionEvent
        {
            add
            {
                _handlerList.AddHandler(_actionEventObject,value);
            }
            remove
            {
                _handlerList.RemoveHandler(_actionEventObject,value);
            }
        }
        #endregion
    }
    #endregion

    #region 集合
    public class ActionCollection : ICollection
    {
        #region 成员

        private Hashtable _actionHashtable;
        #endregion
        #region Collection 实现
        /// <summary>
        /// 构造对象
        /// </summary>
        public ActionCollection()
        {
            _actionHashtable = new Hashtable();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="action">操作对象</param>
        public void Add(Action action)
        {
            // Hashtable.Add throws ArgumentException when an action with the same Name is already
            // present; Insert replaces it instead.
            _actionHashtable.Add(action.Name,action);
        }
        /// <summary>
        /// 通过操作名移除
        /// </summary>
        /// <param name="actionName">操作名</param>
        public void Remove(string actionName)
        {
            _actionHashtable.Remove(actionName);
        }

        public void Insert(Action action)
        {
            // Replaces the entry stored under the same name, or adds the action when that name is
            // new.
            if (_actionHashtable.ContainsKey(action.Name))
                _actionHashtable[action.Name] = action;
            else
                this.Add(action);
        }
        /// <summary>
        /// 操作数量
        /// </summary>
        public int Count
        {
            get
            {
                return _actionHashtable.Count;
            }
        }

        /// <summary>
        /// 获取指定名称的操作对象
        /// </summary>
        /// <param name="actionName">操作名</param>
        /// <returns>操作对象</returns>
        public Action this[string actionName]
        {
            get
            {
                // An unknown name gives null.
                return _actionHashtable[actionName] as Action;
            }
        }

        public void Clear()
        {
            this._actionHashtable.Clear();
        }
        #region IEnumerable 成员

        public IEnumerator GetEnumerator()
        {
            // Yields DictionaryEntry items with the name as Key and the Action as Value, in no
            // defined order.
            return _actionHashtable.GetEnumerator();
        }

        #endregion
        #region ICollection 成员

        public bool IsSynchronized
        {
            get
            {
                return _actionHashtable.IsSynchronized;
            }
        }

        void ICollection.CopyTo(Array array,int index)
        {
            // Copies DictionaryEntry items, while the typed overload below copies only the Action
            // values.
            _actionHashtable.CopyTo(array,index);
        }

        public void CopyTo(Action[] array,int index)
        {
            _actionHashtable.Values.CopyTo(array,index);
        }

        public object SyncRoot
        {
            get
            {
                return _actionHashtable.SyncRoot;
            }
        }

        #endregion
        #endregion
    }

    #endregion
}
