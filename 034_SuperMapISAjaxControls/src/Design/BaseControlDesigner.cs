using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design;

namespace SuperMap.IS.AjaxControls.Design
{
    /// <summary>
    /// 与地图控件协作的控件的设计器基类：页面上的地图控件被添加、修改或删除时通知派生类。
    /// </summary>
    public class BaseControlDesigner : ControlDesigner
    {
        private IComponentChangeService _changeService;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            if (_changeService == null && component.Site != null)
            {
                _changeService = (IComponentChangeService)component.Site.GetService(typeof(IComponentChangeService));
                if (_changeService != null)
                {
                    _changeService.ComponentAdded += OnComponentAdded;
                    _changeService.ComponentChanged += OnComponentChanged;
                    _changeService.ComponentRemoved += OnComponentRemoved;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _changeService != null)
            {
                _changeService.ComponentAdded -= OnComponentAdded;
                _changeService.ComponentChanged -= OnComponentChanged;
                _changeService.ComponentRemoved -= OnComponentRemoved;
                _changeService = null;
            }
            base.Dispose(disposing);
        }

        private void OnComponentAdded(object sender, ComponentEventArgs ce)
        {
            if (ce.Component is MapControl)
            {
                OnMapControlAdded(sender, ce);
                UpdateDesignTimeHtml();
            }
        }

        private void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
        {
            if (ce.Component is MapControl)
            {
                OnMapControlChanged(sender, ce);
                UpdateDesignTimeHtml();
            }
        }

        private void OnComponentRemoved(object sender, ComponentEventArgs ce)
        {
            if (ce.Component is MapControl)
            {
                OnMapControlRemoved(sender, ce);
                UpdateDesignTimeHtml();
            }
        }

        protected virtual void OnMapControlAdded(object sender, ComponentEventArgs ce)
        {
        }

        protected virtual void OnMapControlChanged(object sender, ComponentChangedEventArgs ce)
        {
        }

        protected virtual void OnMapControlRemoved(object sender, ComponentEventArgs ce)
        {
        }
    }
}
