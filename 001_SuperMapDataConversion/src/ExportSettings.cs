/*
 * Holds an ordered list of export settings and stores a clone of every setting passed to Add,
 * Insert or Reset, so later changes to the caller's objects do not reach the list. Reset replaces
 * the whole content with clones from another collection, and each member throws
 * ObjectDisposedException when the list is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Data.Conversion
{
    public class ExportSettings : System.Collections.IEnumerable
    {
        #region Private member fields
        private List<ExportSetting> m_listExportSetting;
        #endregion
        #region not public functions
        internal ExportSettings()
        {
            m_listExportSetting = new List<ExportSetting>();
        }
   
        /// <summary>
        /// The self check is needed because Clear would empty the source before its items were
        /// copied. Items are cloned in order; a null source throws NullReferenceException at Count
        /// after this list has already been cleared.
        /// </summary>
        internal void Reset(ExportSettings exportSettings)
        {
            if (!ReferenceEquals(exportSettings, this))
            {
                this.Clear();
                int count = exportSettings.Count;
                for (int i = 0; i < count; i++)
                {
                    // Clones come from CloneExportSetting, so an item of an unlisted type is
                    // stored as null.
                    m_listExportSetting.Add(SuperMap.Data.Conversion.ExportSetting.CloneExportSetting(exportSettings[i]));
                }
            }
        }
        #endregion
        #region Public Properties
        public int Count
        {
            get
            {
                // The field is read once into a local, and that same local is both checked and
                // used.
                List<ExportSetting> readOnlyList = m_listExportSetting;
                
                if (readOnlyList == null)
                {
                    throw new System.ObjectDisposedException("ExportSettings", RS.GetString(RS.HasDisposed));
                }
                return readOnlyList.Count;
            }
        }

        public ExportSetting this[int index]
        {
            get
            {
                List<ExportSetting> readOnlyList = m_listExportSetting;
                if (readOnlyList == null)
                {
                    throw new System.ObjectDisposedException("ExportSettings", RS.GetString(RS.HasDisposed));
                }
                return readOnlyList[index];
            }
        }
        #endregion
        #region Public methods

        /// <summary>
        /// A null argument throws ArgumentNullException before anything is stored; otherwise the
        /// clone is appended, so on a list of 2 items it lands at index 2 and 2 is returned.
        /// </summary>
        public Int32 Add(ExportSetting exportSetting)
        {
            if (m_listExportSetting == null)
            {
                throw new System.ObjectDisposedException("ExportSettings", RS.GetString(RS.HasDisposed));
            }

            if (exportSetting == null)
            {
                throw new ArgumentNullException("exportSetting", RS.GetString(RS.ArgumentIsNull));
            }

            m_listExportSetting.Add(SuperMap.Data.Conversion.ExportSetting.CloneExportSetting(exportSetting));

            return (Count-1);
        }

        /// <summary>
        /// Index rules follow List.Insert: 0 through Count is allowed, Count appends, and anything
        /// else throws ArgumentOutOfRangeException; true is returned whenever nothing throws.
        /// </summary>
        public Boolean Insert(Int32 index, ExportSetting exportSetting)
        {
            if (m_listExportSetting == null)
            {
                throw new System.ObjectDisposedException("ExportSettings", RS.GetString(RS.HasDisposed));
            }

            if (exportSetting == null)
            {
                throw new ArgumentNullException("exportSetting", RS.GetString(RS.ArgumentIsNull));
            }

            m_listExportSetting.Insert(index, SuperMap.Data.Conversion.ExportSetting.CloneExportSetting(exportSetting));                     
            return true;
        }
                     
        /// <summary>
        /// Nothing is released per item here, unlike ImportSettings.Remove; an out-of-range index
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public Boolean Remove(Int32 index)
        {
            List<ExportSetting> readOnlyList = m_listExportSetting;
            if (readOnlyList == null)
            {
                throw new System.ObjectDisposedException("ExportSettings", RS.GetString(RS.HasDisposed));
            }

            readOnlyList.RemoveAt(index);
            return true;   
        }
        public void Clear()                                               
        {
            List<ExportSetting> readOnlyList = m_listExportSetting;
            if (readOnlyList == null)
            {
                throw new System.ObjectDisposedException("ExportSettings", RS.GetString(RS.HasDisposed));
            }
            readOnlyList.Clear();                           
        }
        #endregion
        #region Override base class methods
        /// <summary>
        /// The enumerator is the list's own, so adding or removing items during enumeration makes
        /// the next MoveNext throw InvalidOperationException.
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            List<ExportSetting> readOnlyList = m_listExportSetting;
            if (readOnlyList == null)
            {
                throw new System.ObjectDisposedException("ExportSettings", RS.GetString(RS.HasDisposed)); 
            }
            return readOnlyList.GetEnumerator();
        }
        #endregion
    }  
}
