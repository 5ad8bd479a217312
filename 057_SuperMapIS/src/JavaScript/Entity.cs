/*
 * Converts a feature record between the SuperMap.IS.Utility Entity and this namespace's Entity, in
 * either direction. The record is made of field name and value arrays, a shape and an integer ID.
 * The shape goes through the Geometry converter.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public sealed class Entity
	{
		public string[] fieldNames;
		public string[] fieldValues;
		public Geometry shape;
		public int id;
		public static Entity ConvertFrom( SuperMap.IS.Utility.Entity entityR )
		{
			if ( null == entityR )
			{
				return null;
			}
			
			Entity entity = new Entity();
			// The names are copied into a new array of the same length, so later changes to either
			// array's slots don't reach the other. A null source leaves the field null, and an
			// empty one gives an empty array.
			if ( entityR.FieldNames != null )
			{
				entity.fieldNames = new string[entityR.FieldNames.Length];
				for ( int i = 0; i < entityR.FieldNames.Length; i++ )
				{
					entity.fieldNames[i] = entityR.FieldNames[i];
				}
			}
			if ( entityR.FieldValues != null )
			{
				entity.fieldValues = new string[entityR.FieldValues.Length];
				for ( int i = 0; i < entityR.FieldValues.Length; i++ )
				{
					entity.fieldValues[i] = entityR.FieldValues[i];
				}
			}
			// Without a shape the field keeps its default null.
			if ( null != entityR.Shape )
			{
				entity.shape = Geometry.ConvertFrom( entityR.Shape );
			}
			entity.id = entityR.ID;

			return entity;
		}

		public static SuperMap.IS.Utility.Entity ConvertTo( Entity entityJ )
		{
			if ( null == entityJ )
			{
				return null;
			}
			
			SuperMap.IS.Utility.Entity entity = new SuperMap.IS.Utility.Entity();
			if ( entityJ.fieldNames != null )
			{
				entity.FieldNames = new string[entityJ.fieldNames.Length];
				for ( int i = 0; i < entityJ.fieldNames.Length; i++ )
				{
					entity.FieldNames[i] = entityJ.fieldNames[i];
				}
			}
			if ( entityJ.fieldValues != null )
			{
				entity.FieldValues = new string[entityJ.fieldValues.Length];
				for ( int i = 0; i < entityJ.fieldValues.Length; i++ )
				{
					entity.FieldValues[i] = entityJ.fieldValues[i];
				}
			}
			if ( null != entityJ.shape )
			{
				entity.Shape = Geometry.ConvertTo( entityJ.shape );
			}
			entity.ID = entityJ.id;

			return entity;
		}
	}
}
