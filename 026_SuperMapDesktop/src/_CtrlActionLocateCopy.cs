/*
 * An action whose Run does nothing and whose Enable always returns false, so it is never
 * available.
 */
namespace SuperMap.Desktop
{
	internal class _CtrlActionLocateCopy : CtrlAction
	{
		public _CtrlActionLocateCopy(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			
		}

		public override void Run()
		{
		}

		public override bool Enable()
		{
			return false;
		}

	}
}
