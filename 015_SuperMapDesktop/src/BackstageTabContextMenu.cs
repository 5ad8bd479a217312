namespace SuperMap.Desktop
{
	/// <summary>
	/// Backstage tabs can only be copied or deleted.
	/// </summary>
	internal class BackstageTabContextMenu:BaseContextMenu
	{

		internal BackstageTabContextMenu(_CustomizeNodeBase targetNode)
			: base(targetNode)
		{
			LoadCopyItem();
			LoadDeleteItem();
		}
	}
}
