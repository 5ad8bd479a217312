using System;
using OGDC;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// <para>Summary:Favorite view.</para>
	/// </summary>
	public class BookMark:IDisposable
	{
		/// <summary>
		/// Native bookmark pointer; null once disposed or detached, and every MapScale access
		/// checks for that.
		/// </summary>
		unsafe UGC.UGMapBookMark * m_pUGBookMark;

		/// <summary>
		/// Only true when this object allocated the native bookmark; handles wrapped from elsewhere
		/// are not freed here.
		/// </summary>
		bool m_isDisposable;
		

		/// <summary>
		/// <para>Summary:Constructor of BookMark class.</para>
		/// <para>Syntax:public BookMark();</para>
		/// </summary>
		public unsafe BookMark()
		{
			m_pUGBookMark=UGDMap.MapBookMarkNew();
			m_isDisposable=true;
		}

		internal unsafe BookMark(UGC.UGMapBookMark * pBookMarkHandle)
		{
			this.m_pUGBookMark=pBookMarkHandle;
			// The handle belongs to its creator, so this wrapper must not free it.
			m_isDisposable=false;
		}
		internal unsafe UGC.UGMapBookMark * ugcHandle
		{
			get
			{
				return m_pUGBookMark;
			}
		}
		
		internal unsafe void ClearHandle()
		{
			m_pUGBookMark=null;
		}

		internal void SetIsDisposable(bool isDisposable)
		{
			m_isDisposable=isDisposable;
		}
		
		/// <summary>
		/// Frees native memory only when owned, but always drops the pointer so later access throws
		/// ObjectDisposedException.
		/// </summary>
		private unsafe void SimpleDispose()
		{
            if (m_isDisposable)
            {
                UGC.UGMapBookMark* pUGMapBookMark1 = m_pUGBookMark;
                if (pUGMapBookMark1 != null)
                {
                    // Dispose runs before Delete; the pointer is unusable after Delete.
                    UGDMap.MapBookMarkDispose(pUGMapBookMark1);
                    UGDMap.MapBookMarkDelete(pUGMapBookMark1);
                }
            }
			m_pUGBookMark=null;

		}
		
		/// <summary>
		/// Explicit disposal of a borrowed handle is an error rather than a silent no-op.
		/// </summary>
		private void StandardDispose()
		{
			if(m_isDisposable==false)
			{
				throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
			}
			SimpleDispose();

		}

		/// <summary>
		/// <para>Summary:Map view scaling ratio.</para>
		/// </summary>
		public unsafe double MapScale
		{
			get
			{
				UGC.UGMapBookMark* pUGMapBookMark1 = m_pUGBookMark;
				if(pUGMapBookMark1 == null)
				{
					throw new ObjectDisposedException("BookMark", RS.GetString(RS.HasDisposed));
				}
				return UGDMap.GetMapBookMarkMapScale(pUGMapBookMark1);
			}
			set
			{
				UGC.UGMapBookMark* pUGMapBookMark1 = m_pUGBookMark;
				if(pUGMapBookMark1 == null)
				{
					throw new ObjectDisposedException("BookMark", RS.GetString(RS.HasDisposed));
				}
				// Zero is rejected too, although the message text mentions zero.
				if(value <= 0)
				{
					throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero),"value");
				}
				UGDMap.SetMapBookMarkMapScale(pUGMapBookMark1,value);
			}
		}


		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				StandardDispose();
			}
			else
			{
				// The finalizer path never throws, so borrowed handles are just detached.
				SimpleDispose();
			}
		}


		/// <summary>
		/// <para>Summary:Releases all resources used by the BookMark.</para>
		/// <para>Syntax:void Dispose();</para>
		/// <para>Remarks:After the object is no longer needed, it can be removed by garbage collector automatically or removed by the user through calling Dispose .</para>
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
