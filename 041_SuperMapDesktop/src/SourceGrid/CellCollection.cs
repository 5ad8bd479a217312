using System;
using System.Collections;
using SourceGrid.Cells;

namespace SourceGrid
{
	/// <summary>
	/// Cell Array
	/// </summary>
    internal class CellCollection : CollectionBase
	{
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public CellCollection()
		{}

		/// <summary>
		/// Create an array with the specified items
		/// </summary>
		public CellCollection(ICellVirtual[] items)
		{
			// items must not be null, because enumerating a null array throws.
			this.AddRange(items);
		}

		/// <summary>
		/// Create an array with the specified items
		/// </summary>
		public CellCollection(CellCollection items)
		{
			// Passing a collection to itself would add to the list while it is being enumerated,
			// which the underlying enumerator rejects.
			this.AddRange(items);
		}
		#endregion


		#region CellCollection Members
		/// <summary>
		/// Adds an array of ICellVirtual objects to the end of the array.
		/// </summary>
		public virtual void AddRange(ICellVirtual[] items) 
		{
			// Items are appended in array order. Null entries and duplicates are stored as they
			// are.
			foreach (ICellVirtual item in items)
			{
				List.Add(item);
			}
		}

		/// <summary>
		/// Adds an array of ICellVirtual objects to the end of the array.
		/// </summary>
		public virtual void AddRange(CellCollection items) 
		{
			foreach (ICellVirtual item in items)
			{
				List.Add(item);
			}
		}

		/// <summary>
		/// Adds an object to the end of the array.
		/// </summary>
		public virtual void Add(ICellVirtual value) 
		{
			List.Add(value);
		}

		/// <summary>
		/// Determines whether a specified ICellVirtual object is in the ICellVirtual array.
		/// </summary>
		public virtual bool Contains(ICellVirtual value) 
		{
			return (List.Contains(value));
		}

		/// <summary>
		/// Returns the index of a ICellVirtual object in the tray.
		/// </summary>
		public virtual int IndexOf(ICellVirtual value) 
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Inserts an object to the array at the specified element index.
		/// </summary>
		public virtual void Insert(int index, ICellVirtual value) 
		{
			List.Insert(index, value);
		}

		/// <summary>
		/// Gets or sets the ICellVirtual at the specified index.
		/// </summary>
		new public virtual ICellVirtual this[int index] 
		{
			// The cast assumes every stored item is an ICellVirtual.
			get { return ((ICellVirtual)(List[index])); }
			set { List[index] = value; }
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the ICellVirtual array.
		/// </summary>
		public virtual void Remove(ICellVirtual value) 
		{
			// Only the first match is removed. CollectionBase throws ArgumentException when value
			// is not in the list.
			List.Remove(value);
		}

		/// <summary>
		/// Returns an enumerator that can iterate through the array.
		/// </summary>
		new public virtual CellCollection.Enumerator GetEnumerator() 
		{
			// The typed enumerator lets foreach yield ICellVirtual without casts. Code that holds
			// the collection as CollectionBase still gets the untyped enumerator.
			return new CellCollection.Enumerator(this);
		}
		#endregion


		/// <summary>
		/// Enumerator, used for foreach
		/// </summary>
		public class Enumerator : System.Collections.IEnumerator 
		{
			System.Collections.IEnumerator wrapped;

			/// <summary>
			/// Constructor
			/// </summary>
			public Enumerator(CellCollection collection) 
			{
				// The cast to CollectionBase calls the base enumerator, not the typed
				// GetEnumerator above, which would recurse back into this constructor.
				wrapped = ((System.Collections.CollectionBase)collection).GetEnumerator();
			}

			/// <summary>
			/// Current Object
			/// </summary>
			public ICellVirtual Current 
			{
				get { return ((ICellVirtual)(wrapped.Current)); }
			}

			object System.Collections.IEnumerator.Current 
			{
				get { return ((ICellVirtual)(wrapped.Current)); }
			}

			/// <summary>
			/// Move to the next element
			/// </summary>
			public bool MoveNext() 
			{
				return wrapped.MoveNext();
			}
			/// <summary>
			/// Reset the enumerator
			/// </summary>
			public void Reset() 
			{
				wrapped.Reset();
			}
		}
	}
}
