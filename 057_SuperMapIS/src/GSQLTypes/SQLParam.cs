/*
 * A plain holder pairing a name with a field string through two read-write properties; both start
 * null and are not checked.
 */
namespace SuperMap.IS.GSQLTypes
{
	/// <summary>  * <p>Title: 空间数据类型类</p>
	/// * <p>Description: 空间数据类型类</p>
	/// </summary>
	public class SQLParam
	{
		virtual public string Field
		{
			get
			{
				return field;
			}
			
			set
			{
				this.field = value;
			}
			
		}
		virtual public string Name
		{
			get
			{
				return name;
			}
			
			set
			{
				this.name = value;
			}
			
		}
		private string name;
		private string field;
		
		
	}
}
