/*
 * Owns an ordered list of import settings, each a new instance created from the setting passed in
 * and tied to a native handle. Items release their handles through ClearHandle when they are
 * removed or cleared or when the whole collection is released. ClearHandle on the collection also
 * nulls the list; after that, IsDisposed is true and every checking member throws
 * ObjectDisposedException. Add and Insert refuse settings whose native handle is already zero.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.Data;

namespace SuperMap.Data.Conversion
{
    public class ImportSettings : System.Collections.IEnumerable
    {
        #region Private member fields
        private List<ImportSetting> m_importSettings;
        #endregion
        #region Non-public Methods
       
        internal ImportSettings()
        {
            m_importSettings = new List<ImportSetting>();
        }

        /// <summary>
        /// The self check matters because Clear releases and empties this list first, which would
        /// leave nothing to copy; the old items' handles are released before the new instances are
        /// made.
        /// </summary>
        internal void Reset(ImportSettings importSettings)
        {
            if (!Object.ReferenceEquals(importSettings, this))
            {
                this.Clear();
                int count = importSettings.Count;
                for (int i = 0; i < count; i++)
                {
                    // The source's list field is read directly rather than through its indexer.
                    m_importSettings.Add(SuperMap.Data.Conversion.ImportSetting.CreateInstanse(importSettings.m_importSettings[i]));
                }
            }
        }

        /// <summary>
        /// Releases every item's handle and then drops the list; a second call finds the list null
        /// and does nothing.
        /// </summary>
        internal void ClearHandle()
        {
            if (this.m_importSettings != null)
            {
                int count = this.Count;
                for (int i = 0; i < count; i++)
                {
                    m_importSettings[i].ClearHandle();
                }
                m_importSettings.Clear();
                m_importSettings=null;
            }
        }

        internal unsafe Boolean IsDisposed
        {
            get
            {
                return this.m_importSettings == null;
            }
        }
        #endregion

        #region Public Properties
        public Int32 Count
        {
            get
            {
                List<ImportSetting> readOnlyList = m_importSettings;
                if (readOnlyList == null)
                {
                    throw new ObjectDisposedException("ImportSettings", RS.GetString(RS.HasDisposed));
                }
                return readOnlyList.Count;
            }
        }

        public ImportSetting this[Int32 index]
        {
            get
            {
                List<ImportSetting> readOnlyList = m_importSettings;
                if (readOnlyList == null)
                {
                    throw new ObjectDisposedException("ImportSettings", RS.GetString(RS.HasDisposed));
                }
                return readOnlyList[index];
            }
        }
        #endregion

        #region Public Methods
       
        public unsafe Int32 Add(ImportSetting importSetting)
        {
            if (this.m_importSettings == null)
            {
                throw new ObjectDisposedException("ImportSettings", RS.GetString(RS.HasDisposed));
            }

            if (importSetting == null)
            {
                throw new ArgumentNullException("importSetting", RS.GetString(RS.ArgumentIsNull));
            }
            // A zero ugcHandle marks a disposed setting, which is rejected before any copy is
            // made.
            if ((IntPtr)importSetting.ugcHandle == IntPtr.Zero)
            {
                throw new ObjectDisposedException("importSetting", RS.GetString(RS.HasDisposed));
            }

            // The collection stores the instance CreateInstanse returns, not the caller's object.
            m_importSettings.Add(SuperMap.Data.Conversion.ImportSetting.CreateInstanse(importSetting));

            // Returns the index of the added item, as ExportSettings.Add does.
            return Count - 1;
        }

        public unsafe Boolean Insert(Int32 index, ImportSetting importSetting)
        {
            if (this.m_importSettings == null)
            {
                throw new ObjectDisposedException("ImportSettings", RS.GetString(RS.HasDisposed));
            }

            if (importSetting == null)
            {
                throw new ArgumentNullException("importSetting", RS.GetString(RS.ArgumentIsNull));
            }
            if ((IntPtr)importSetting.ugcHandle == IntPtr.Zero)
            {
                throw new ObjectDisposedException("importSetting", RS.GetString(RS.HasDisposed));
            }
            // Index rules follow List.Insert: 0 through Count is allowed, and Count appends.
            this.m_importSettings.Insert(index, SuperMap.Data.Conversion.ImportSetting.CreateInstanse(importSetting));
            return true;
        }

        public unsafe Boolean Remove(Int32 index)
        {
            List<ImportSetting> readOnlyList = m_importSettings;
            if (readOnlyList == null)
            {
                throw new ObjectDisposedException("ImportSettings", RS.GetString(RS.HasDisposed));
            }
            // The handle is released before the item leaves the list; an out-of-range index throws
            // at the indexer before any handle is touched.
            readOnlyList[index].ClearHandle();
            m_importSettings.RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            if (this.m_importSettings == null)
            {
                throw new ObjectDisposedException("ImportSettings", RS.GetString(RS.HasDisposed));
            }

            // Count is read after the null check, so it cannot throw here, and every handle is
            // released before the list is emptied.
            int count = this.Count;
            for (int i = 0; i < count; i++)
            {
                m_importSettings[i].ClearHandle();
            }
            m_importSettings.Clear();
        }
        #endregion

        #region Override base class methods
        public virtual IEnumerator GetEnumerator()
        {
            // Returns the list's own enumerator, so changing the collection during enumeration
            // makes the next MoveNext throw InvalidOperationException.
            return this.m_importSettings.GetEnumerator();
        }
        #endregion
    }  
}
