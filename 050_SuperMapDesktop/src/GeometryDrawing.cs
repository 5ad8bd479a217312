/*
 * Collects the parameters a user enters, one at a time, to build a query geometry. Subclasses
 * decide which inputs are accepted (VerifyInput), when enough have been given (IsCompleted), what
 * input comes next, and how the final and preview geometries are built. This base class keeps the
 * ordered parameter list, an undo/redo stack and a cached next input method. Step, Undo, Redo and
 * Reset each change the list and then ask GetNextParameterInputMethod again, so the cached input
 * method always matches the current list.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制空间几何查询对象疑问参数基类
    /// </summary>
    public abstract class GeometryDrawing
    {
        /// <summary>
        /// Cached answer of GetNextParameterInputMethod. It stays null until CurrentParameterMethod
        /// is first read or one of the list-changing methods refreshes it.
        /// </summary>
        private ParameterInputMethod m_currentInputMethod;
        private GeometryDrawingParameters m_parameterList;
        //用于临时存储被 Undo 掉的参数。
        private Stack<GeometryDrawingParameter> m_redoParameterList;
        /// <summary>
        /// Cursor set by callers. EndDraw disposes it, so the same cursor object should not be used
        /// again after drawing ends.
        /// </summary>
        private Cursor m_cursor;
        /// <summary>
        /// 当前的功能标识
        /// </summary>
        protected FunctionID m_funID;

        /// <summary>
        /// 获取当前的查询对象是否可以通过当前的输入参数生成。
        /// </summary>
        /// <value>是否可以通过当前的输入参数完成生成</value>
        public abstract bool IsCompleted
        {
            get;
        }

        /// <summary>
        /// 使用当前的空间几何查询对象参数构造几何对象
        /// </summary>
        /// <returns>当前的 Geometry 对象</returns>
        public abstract Geometry GetGeometry();

        /// <summary>
        /// 检验输入的参数是否符合构造空间几何查询参数要求。
        /// </summary>
        /// <param name="newParam">要验证的参数</param>
        public abstract bool VerifyInput(GeometryDrawingParameter newParam);

        /// <summary>
        /// 获取指定的参数需要的的下一个输入参数信息。
        /// </summary>
        public abstract ParameterInputMethod GetNextParameterInputMethod();

        /// <summary>
        /// 获取当前的输入信息，供界面显示使用。
        /// </summary>
        public GeometryDrawingParameters Parameters
        {
            get
            {
                // The list is created lazily. The setter accepts null, and the next read then
                // replaces it with a new empty list.
                if (m_parameterList == null)
                {
                    m_parameterList = new GeometryDrawingParameters();
                }
                return m_parameterList;
            }
            set
            {
                m_parameterList = value;
            }
        }

        /// <summary>
        /// 获取正在跟踪的几何对象
        /// </summary>
        /// <param name="previewParameter">预览参数</param>
        public abstract GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter);

        /// <summary>
        /// 绘制过程中指针位置的样式
        /// </summary>
        public virtual Cursor DrawingCursor 
        {
            get
            {
                return m_cursor;
            }
            set
            {
                m_cursor = value;
            }
        }

        /// <summary>
        /// m_funID keeps its default value here. Only the internal constructor assigns a function
        /// identifier.
        /// </summary>
        public GeometryDrawing()
        {
            m_currentInputMethod = null;
            m_redoParameterList = new Stack<GeometryDrawingParameter>();
        }

        internal GeometryDrawing(FunctionID funID)
        {
            m_funID = funID;
            m_currentInputMethod = null;
            m_redoParameterList = new Stack<GeometryDrawingParameter>();
        }

        /// <summary>
        /// 向几何对象中添加输入参数
        /// </summary>
        /// <param name="newParam">输入参数</param>
        /// <returns>如果输入的数据不符合要求则返回false</returns>
        public virtual bool Step(GeometryDrawingParameter newParam)
        {
			// A parameter that fails verification leaves both the list and the cached input method
			// unchanged. An accepted one is stored as a clone, not as the caller's object.
			bool result = VerifyInput(newParam);
            if (result)
            {
                this.Parameters.Add(newParam.Clone());
                CurrentParameterMethod = this.GetNextParameterInputMethod();
            }
            return result;
        }

        /// <summary>
        /// 结束绘制操作
        /// </summary>
        public virtual void EndDraw()
        {
            try
            {
                // A disposal error is only logged, so ending a draw never throws. The field still
                // refers to the disposed cursor afterwards.
                if (m_cursor != null)
                {
                    m_cursor.Dispose();
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 撤销操作
        /// </summary>
        public virtual void Undo()
        {
            // On an empty list nothing happens. Otherwise the last stored parameter moves onto the
            // redo stack. For example, with three parameters, Undo leaves two and Redo restores
            // the third.
            if (this.Parameters.Count > 0)
            {
                //将被 Undo 掉的参数存储下来，以为重做使用。
                m_redoParameterList.Push(this.Parameters[this.Parameters.Count - 1]);
                this.Parameters.RemoveAt(this.Parameters.Count - 1);
                CurrentParameterMethod = this.GetNextParameterInputMethod();
            }
        }

        /// <summary>
        /// 重做撤销的操作
        /// </summary>
        public virtual void Redo()
        {
            // Parameters come back in reverse order of their undo, because the redo stack is
            // last-in-first-out.
            if (m_redoParameterList.Count > 0)
            {
                this.Parameters.Add(m_redoParameterList.Pop());
                CurrentParameterMethod = this.GetNextParameterInputMethod();
            }
        }

        /// <summary>
        /// 重置空间几何查询对象，清空所有的输入参数
        /// </summary>
        public virtual void Reset()
        {
            // Both the entered parameters and the redo history are cleared, so Redo has nothing to
            // restore after a reset.
            this.Parameters.Clear();
            m_redoParameterList.Clear();

            CurrentParameterMethod = this.GetNextParameterInputMethod();
        }

        internal ParameterInputMethod CurrentParameterMethod
        {
            get
            {
                // Filled on first read. If the subclass returns null, every later read asks it
                // again.
                if (m_currentInputMethod == null)
                {
                    CurrentParameterMethod = this.GetNextParameterInputMethod();
                }
                return m_currentInputMethod;
            }
            set
            {
                m_currentInputMethod = value;
            }
        }
    }
}
