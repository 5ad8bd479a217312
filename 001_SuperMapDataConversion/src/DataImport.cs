/*
 * Carries import progress to subscribers and holds the state that an import run shares with native
 * conversion code. ImportSteppedEventArgs packs one progress step, and DataImport.OnStepped passes
 * it to every handler attached through Stepped. DataImport keeps a native exchange pointer, a
 * collection of import settings, a handle to itself that serves as native callback context, and
 * completion and cancel state that internal members set. The ImportSettings accessors work only
 * while the native pointer is non-zero, and Dispose releases the resources.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// One progress step of an import run; the constructor fixes every value except Cancel.
    /// </summary>
    public class ImportSteppedEventArgs : EventArgs
    {
        #region Fields
        private String m_title;
        private String m_message;
        private Int32 m_totalPercent;
        private Int32 m_subPercent;

        private ImportSetting m_currentTask;
        private Int32 m_count;
        /// <summary>
        /// Starts from the constructor's cancel argument; Cancel's setter is the only way to change
        /// it later, so a handler can write a new value into the object it received.
        /// </summary>
        private Boolean m_cancel;
        #endregion
        #region constructor dispose function
        public ImportSteppedEventArgs(String title,
                                    String message,
                                    Int32 percent,
                                    Int32 subPercent,
                                    ImportSetting currentTask,
                                    Int32 count,
                                    Boolean cancel
                                    )
        {
            m_title = title;
            m_message = message;
            m_totalPercent = percent;
            m_subPercent = subPercent;
            m_currentTask = currentTask;
            m_count = count;
            m_cancel = cancel;
        }        
        #endregion
        #region Public Properties
               
        public  String Title
        {
            get
            {
                return m_title;
            }
        }   

        public  String Message
        {
            get
            {
                return m_message;
            }
        }

        public  Int32 TotalPercent
        {
            get
            {
                return m_totalPercent;
            }
        }

        public  Int32 SubPercent
        {
            get
            {
                return m_subPercent;
            }
        }

        public  ImportSetting CurrentTask
        {
            get
            {
                return m_currentTask;
            }
        }
        
        public  Int32 Count
        {
            get
            {
                return m_count;
            }
        }

        public  Boolean Cancel
        {
            get
            {
                return m_cancel;
            }
            set
            {
                m_cancel=value;
            }
        }           
        #endregion
    }

    public partial class DataImport : IDisposable
    {
        #region Fields
        /// <summary>
        /// Native data-exchange object; the ImportSettings accessors treat a zero pointer as a
        /// disposed importer.
        /// </summary>
        private unsafe UGC.UGDataExchange* m_pUGDataExchange;

        private ImportSettings m_importSettings;
        /// <summary>
        /// Handle to this importer; its pointer form goes to native code as the context of the
        /// progress callback.
        /// </summary>
        private GCHandle m_selfHandle;
        private ImportSteppedEventHandler m_stepped;
        private Int32 m_completed;
        private Boolean m_cancel;

        private GCHandle m_datasetsHandle;

        #endregion
        #region Non-public Methods

        /// <summary>
        /// Runs every attached handler synchronously on the calling thread, in the order they were
        /// added, and does nothing when none is attached.
        /// </summary>
        internal void OnStepped(ImportSteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        internal void VerifyFMELicense()
        {
            // Count is read once, so the loop covers the settings present when the check starts
            // and calls CheckFMELicense on each in index order.
            int count = m_importSettings.Count;
            for (int i = 0; i < count; i++)
            {
                m_importSettings[i].CheckFMELicense();
            }
        }


        internal Int32 Completed
        {
            get
            {
                return m_completed;
            }
            set
            {
                m_completed = value;
            }
        }
       
        internal void SetCancel()
        {
            m_cancel = true;
        }

        private void DisposeResources()
        {
            ReleaseResources();
        }

        #endregion

        #region Public events
        
        public unsafe event ImportSteppedEventHandler Stepped
        {
            add
            {
                ImportSteppedEventHandler steppedEventHandler = m_stepped;

                // Delegate.Combine returns the existing chain unchanged when value is null.
                steppedEventHandler = (ImportSteppedEventHandler)Delegate.Combine(steppedEventHandler, value);
                m_stepped = steppedEventHandler;

            }
            remove
            {
                ImportSteppedEventHandler steppedEventHandler = m_stepped;
                // Delegate.Remove drops only the last matching occurrence, so a handler added
                // twice must be removed twice before the chain is empty.
                steppedEventHandler = (ImportSteppedEventHandler)Delegate.Remove(steppedEventHandler, value);
                m_stepped = steppedEventHandler;
   
                // Once no handler is left, native code is given a zero callback together with this
                // importer's handle as context.
                if (steppedEventHandler == null)
                {
                    IntPtr intPtr = GCHandle.ToIntPtr(m_selfHandle);
                    NativeMethods.SetProgressCallBackCSharp(0, (void*)intPtr);
                }
            }

        }
        #endregion
        #region Public Properties
        public unsafe ImportSettings ImportSettings
        {
            get
            {
                // A zero native pointer marks the importer as disposed, so both accessors throw
                // ObjectDisposedException.
                if ((IntPtr)m_pUGDataExchange == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("DataImport", RS.GetString(RS.HasDisposed));
                }
                return m_importSettings;
            }

            set
            {
                if ((IntPtr)m_pUGDataExchange == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("DataImport", RS.GetString(RS.HasDisposed));
                }

                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }

                if (value.IsDisposed)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                // The value's settings are copied into the existing collection rather than
                // replacing the reference, so a caller already holding ImportSettings keeps seeing
                // the current list; passing the same collection back changes nothing.
                m_importSettings.Reset(value);
            }
        }
        #endregion
        #region Override base class methods

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing true and false take the same path.
                this.ReleaseResources();
            }
            else
            {
                this.ReleaseResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the garbage collector from finalizing an object whose resources were just
            // released.
            GC.SuppressFinalize(this);
        }
        #endregion
    }  
}
