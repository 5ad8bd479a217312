/*
 * Holds one edit operation on a 3D plot element: an action code, three integer parameters and one
 * string parameter. Each value sits behind a plain get/set property with no validation. The shape
 * matches ActionGraphicObject, which does the same for 2D elements.
 */
namespace SuperMap.Plot
{
    #region using
    using System;

    #endregion


    /// <summary>
    /// 三维标绘元素逻辑操作结构体
    /// </summary>
    public class ActionGraphicObject3D
    {
        #region 构造函数
        /// <summary>构造函数
        /// </summary>        
        public ActionGraphicObject3D()
        {
            // Every integer field starts at -1 and the string starts empty. A fresh instance, or a
            // parameter that was never assigned, can then be told apart from one set to zero or to
            // another real value.
            action = -1;
            param1 = -1;
            param2 = -1;
            param3 = -1;
            param4 = "";
        }
        #endregion

        #region 公有属性
        /// <summary>
        /// 编辑的类型
        /// </summary>
        public int Action
        {
            get
            {
                return this.action;
            }
            set
            {
                this.action = value;
            }
        }
        /// <summary>
        /// 参数1
        /// </summary>
        public int Parma1
        {
            get
            {
                return this.param1;
            }
            set
            {
                this.param1 = value;
            }
        }

        /// <summary>
        ///参数2
        /// </summary>
        public int Parma2
        {
            get
            {
                return this.param2;
            }
            set
            {
                this.param2 = value;
            }
        }
        /// <summary>
        /// 参数3
        /// </summary>
        public int Parma3
        {
            get
            {
                return this.param3;
            }
            set
            {
                this.param3 = value;
            }
        }
        /// <summary>
        /// 参数4
        /// </summary>
        public string Param4
        {
            // Unlike the three integer properties, this one holds text, and the setter stores
            // whatever it is given, null included.
            get
            {
                return this.param4;
            }
            set
            {
                this.param4 = value;
            }
        }
        #endregion

        #region private members
        /// <summary>
        /// 编辑的类型
        /// </summary>
        private int action ;
        /// <summary>
        /// 参数1
        /// </summary>
        private int param1 ;
        /// <summary>
        ///参数2
        /// </summary>
        private int param2 ;
        /// <summary>
        /// 参数3
        /// </summary>
        private int param3 ;
        /// <summary>
        /// 参数4
        /// </summary>
        private string param4 ;
        #endregion
    }
}
