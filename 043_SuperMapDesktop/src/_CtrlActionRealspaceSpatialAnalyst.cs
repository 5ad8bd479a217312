/*
 * Base for actions tied to one realspace spatial analysis type, enabled only under the matching
 * license flag and shown checked while the shared analyst container is on that type.
 */
namespace SuperMap.Desktop
{
    using System.Windows.Forms;

    internal abstract class _CtrlActionRealspaceSpatialAnalyst : CtrlAction
    {
        /// <summary>
        /// Each subclass names the analysis it represents, and Check compares it with the
        /// container's current type.
        /// </summary>
        public abstract RealspaceSpatialAnalystType AnalystType { get; }

        public _CtrlActionRealspaceSpatialAnalyst()
        {
        }

        public _CtrlActionRealspaceSpatialAnalyst(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override bool Enable()
        {
            bool result = true;

            // Enabled only if every bit of Desktop_RealspaceSpatialAnalyst is set in DesktopType.
            if ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop_RealspaceSpatialAnalyst) != LicenseType.Desktop_RealspaceSpatialAnalyst)
            {
                result = false;
            }

            return result;
        }

        public override CheckState Check()
        {
            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
            CheckState result = CheckState.Unchecked;

            // A null container or any exception thrown here leaves the item unchecked.
            try
            {
                if (container != null && container.CurrentAnalystType == AnalystType)
                {
                    result = CheckState.Checked;
                }
            }
            catch
            {
            }

            return result;
        }
    }
}
