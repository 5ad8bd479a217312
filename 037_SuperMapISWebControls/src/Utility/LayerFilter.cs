/*
 * Base class for layer filters. Filter accepts every layer unless a subclass overrides it, and
 * LayerControl holds a control reference that callers assign for subclasses to use.
 */
namespace SuperMap.IS.WebControls.Utility
{
    public abstract class LayerFilter
    {
        public LayerFilter()
        {

        }

        private LayerControl m_LayerControl;

        public virtual bool Filter(SuperMap.IS.Utility.Layer layer)
        {
            return true;
        }


        public LayerControl LayerControl
        {
            get 
            {
                return m_LayerControl;
            }
            set 
            {
                m_LayerControl = value;
            }
        
        }
    }
}
