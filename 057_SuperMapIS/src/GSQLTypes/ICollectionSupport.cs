namespace SuperMap.IS.GSQLTypes
{
	using System;
	using System.Collections;

	/// <summary>
	/// Copies a collection into a typed array, as the GSQL classes need it.
	/// </summary>
	internal class ICollectionSupport
	{
		/// <summary>
		/// Copies the items in order into the given array when it is large enough, else into a new array of its
		/// element type, and returns that array.
		/// </summary>
		public static object ToArray(ICollection collection, Array objects)
		{
			if (objects.Length < collection.Count)
			{
				objects = Array.CreateInstance(objects.GetType().GetElementType(), collection.Count);
			}
			collection.CopyTo(objects, 0);
			return objects;
		}
	}
}
