using System;
using System.Collections;
using System.ComponentModel;
using SuperMap.IS.WebControls.EventArguments;

namespace SuperMap.IS.WebControls.Utility
{
	/// <summary>
	/// 客户端操作：名称、参数，以及绑定到地图鼠标事件的客户端脚本函数。
	/// </summary>
	public class Action
	{
		private static readonly object _actionEvent = new object();
		private readonly EventHandlerList _handlerList = new EventHandlerList();

		public readonly string Name;
		public string Param = string.Empty;
		public string MapCursorUrl;
		public string OnActionStart;
		public string OnMouseDown = "null";
		public string OnMouseMove = "null";
		public string OnMouseUp = "null";
		public string OnClick = "null";
		public string OnDblClick = "null";

		public Action(string name)
		{
			Name = name;
			MapCursorUrl = "images/cur_" + name + ".cur";
		}

		/// <summary>
		/// 按预定义的交互模型绑定客户端脚本函数。
		/// </summary>
		public Action(string name, DefinedModel definedModel) : this(name)
		{
			switch (definedModel)
			{
				case DefinedModel.Click:
					OnMouseUp = "SMISOnMouseUp";
					OnActionStart = "map.bActionStarted = true;";
					break;
				case DefinedModel.Pan:
					OnMouseDown = "SMISPanOnMouseDown";
					OnMouseMove = "SMISPanOnMouseMove";
					OnMouseUp = "SMISOnMouseUp";
					break;
				case DefinedModel.DrawRect:
					OnMouseDown = "SMISOnMouseDown";
					OnMouseMove = "SMISRectOnMouseMove";
					OnMouseUp = "SMISOnMouseUp";
					break;
				case DefinedModel.DrawCircle:
					OnMouseDown = "SMISOnMouseDown";
					OnMouseMove = "SMISCircleOnMouseMove";
					OnMouseUp = "SMISCircleOnMouseUp";
					break;
				case DefinedModel.DrawLines:
				case DefinedModel.DrawPolygon:
					OnActionStart = definedModel == DefinedModel.DrawLines ? "map.PolygonClosed = false;" : "map.PolygonClosed = true;";
					OnClick = "SMISPolygonOnMouseClick";
					OnMouseMove = "SMISPolygonOnMouseMove";
					OnDblClick = "SMISPolygonOnDblClick";
					break;
			}
		}

		public enum DefinedModel
		{
			Click,
			Pan,
			DrawRect,
			DrawCircle,
			DrawLines,
			DrawPolygon
		}

		public delegate void ActionEventHandler(object sender, ActionEventArgs e);

		public event ActionEventHandler ActionEvent
		{
			add { _handlerList.AddHandler(_actionEvent, value); }
			remove { _handlerList.RemoveHandler(_actionEvent, value); }
		}

		/// <summary>
		/// 触发与该操作关联的所有事件处理方法。
		/// </summary>
		public void Invoke(object sender, ActionEventArgs e)
		{
			ActionEventHandler handler = (ActionEventHandler)_handlerList[_actionEvent];
			if (handler != null)
				handler(sender, e);
		}
	}

	/// <summary>
	/// 按名称保存的客户端操作集合。
	/// </summary>
	public class ActionCollection : IEnumerable
	{
		private readonly Hashtable _actions = new Hashtable();

		public void Add(Action action)
		{
			_actions[action.Name] = action;
		}

		public Action this[string actionName]
		{
			get { return (Action)_actions[actionName]; }
		}

		public int Count
		{
			get { return _actions.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return _actions.GetEnumerator();
		}
	}
}
