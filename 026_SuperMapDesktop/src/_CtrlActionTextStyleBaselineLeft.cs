/*
 * Sets selected text to baseline-left alignment by assigning that value to the inherited
 * TextAlignment property in the constructor. Applying the alignment is left to the inherited text
 * alignment action.
 */
using SuperMap.Mapping;
using SuperMap.Data;


namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleBaselineLeft : _CtrlActionTextAlignment
    {        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionTextStyleBaselineLeft(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.TextAlignment = TextAlignment.BaselineLeft;
        }
    }
}
