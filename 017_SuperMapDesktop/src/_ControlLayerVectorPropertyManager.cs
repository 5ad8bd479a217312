/*
 * User control that inherits the vector layer property panel and applies its designer layout.
 */
namespace SuperMap.Desktop
{
    internal partial class _ControlLayerVectorPropertyManager : _ControlLayerVectorProperty
    {
        public _ControlLayerVectorPropertyManager()
        {
            InitializeComponent();
        }
    }
}
