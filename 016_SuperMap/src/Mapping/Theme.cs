/*
 * Defines the event data raised when a custom theme is created, and the abstract base for themes.
 * A Theme holds a pointer to a native theme and the Layer it is attached to. ClearHandle nulls
 * both, while both Dispose paths drop only the layer reference. The protected Handle property
 * converts between that pointer and an IntPtr, and Type reads the native theme type and maps it
 * through MappingConvertor. The static CustomThemeCreated event is shared by every Theme type and
 * is raised through OnCustomThemeCreated.
 */
using System;
using System.Text;
using System.Runtime;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// <para>${mapping_CustomThemeCreatedEventArgs_DocumentComment}</para>
    /// </summary>
    public class CustomThemeCreatedEventArgs : EventArgs
    {
        private IntPtr m_handle;
        private Theme m_theme;

        /// <summary>
        /// <para>${mapping_CustomThemeCreatedEventArgs_constructor_P:SuperMap.Mapping.CustomThemeCreatedEventArgs.#ctor(System.IntPtr,SuperMap.Mapping.Theme)_param}</para>
        /// </summary>
        /// <param name="handle">${mapping_CustomThemeCreatedEventArgs_constructor_P:SuperMap.Mapping.CustomThemeCreatedEventArgs.#ctor(System.IntPtr,SuperMap.Mapping.Theme)_param_handle}</param>
        /// <param name="theme">${mapping_CustomThemeCreatedEventArgs_constructor_P:SuperMap.Mapping.CustomThemeCreatedEventArgs.#ctor(System.IntPtr,SuperMap.Mapping.Theme)_param_theme}</param>
        public CustomThemeCreatedEventArgs(IntPtr handle, Theme theme)
        {
            m_handle = handle;
            m_theme = theme;
        }
        /// <summary>
        /// <para>${mapping_CustomThemeCreatedEventArgs_attribute_Handle_Description}</para>
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return m_handle;
            }
        }
        /// <summary>
        /// <para>${mapping_CustomThemeCreatedEventArgs_attribute_CustomTheme_Description}</para>
        /// </summary>
        public Theme CustomTheme
        {
            get
            {
                return m_theme;
            }

            // A handler may replace the Theme carried by these arguments. The code that raised the
            // event can read the new value back from CustomTheme once the handlers return.
            set
            {
                m_theme = value;
            }
        }
    }
    /// <summary>
    /// <para>${mapping_Theme_DocumentComment}</para>
    /// </summary>
    public abstract partial class Theme : IDisposable
    {
        #region CtriDtor

        internal static readonly string String_ForThemeRangeFirstItem = "min< X <";
        internal static readonly string String_ForThemeRangeLastItem = "<= X <max";
        internal static readonly string String_ForThemeRangeMiddleItem = "<= X <";
        /// <summary>
        /// Null until a derived type or the Handle setter assigns it; ClearHandle sets it back to
        /// null.
        /// </summary>
        private unsafe protected UGC.UGTheme* m_pUGTheme = null;
        private protected bool m_isDisposable;
        private protected Layer m_layer;
        /// <summary>
        /// <para>${mapping_Theme_event_CustomThemeCreated_D}</para>
        /// </summary>
        public static event CustomThemeCreatedEventHandler CustomThemeCreated;

        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        internal unsafe UGC.UGTheme* ugcHandle
        {
            get
            {
                return m_pUGTheme;
            }
        }

        internal Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
            }
        }
        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        internal virtual unsafe void ClearHandle()
        {
            // Both references are dropped, but the native theme itself is not released here.
            m_pUGTheme = null;
            m_layer = null;
        }
        /// <summary>
        /// <para>${mapping_Theme_constructor_None_D}</para>
        ///</summary>
        protected Theme()
        {
            // Themes built through this constructor can be disposed by callers, unlike LabelMatrix
            // and LabelMatrixImageCell instances made by their factories.
            m_isDisposable = true;
        }

        /// <overloads>
        /// <summary>
        /// <para>${core_dispose_Title}</para>
        /// </summary> 
        /// <param name="disposing">${core_dispose_Title}</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Either branch only clears m_layer; the native theme pointer is left as it is.
            if (disposing)
            {
                DisposeManagedObject();
            }
            else
            {
                DisposeUnmanagedObject();
            }
        }

        private void DisposeManagedObject()
        {
            m_layer = null;
        }

        private void DisposeUnmanagedObject()
        {
            m_layer = null;
        }

        /// <summary>
        /// <para>${core_dispose_Title}</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Property

        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        protected virtual unsafe IntPtr Handle
        {
            get
            {
                // A null m_pUGTheme gives IntPtr.Zero. The setter stores the raw address without
                // any check, so assigning IntPtr.Zero sets the pointer back to null.
                return new System.IntPtr(m_pUGTheme);
            }
            set
            {
                m_pUGTheme = (UGC.UGTheme*)(value.ToPointer());
            }
        }
        /// <summary>
        /// <para>${mapping_Theme_attribute_Type_D}</para>
        /// </summary>
        public virtual unsafe ThemeType Type
        {
            get
            {
                // The disposed check runs before the native read, so a disposed theme throws
                // ObjectDisposedException rather than reading through its pointer.
                if (IsDisposed)
                {
                    throw new System.ObjectDisposedException("Theme", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return MappingConvertor.ToThemeType(Module1.bqhx(m_pUGTheme));
            }

        }

        #endregion Property

        #region protectedmethod
        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        protected static void OnCustomThemeCreated(object sender, CustomThemeCreatedEventArgs e)
        {
            // Handlers run synchronously in subscription order, and nothing happens when there are
            // no subscribers. Because the event is static, subscribed handlers stay reachable
            // until they unsubscribe.
            if (CustomThemeCreated != null)
            {
                CustomThemeCreated(sender, e);
            }

        }	
        #endregion

        #region internalevent
        /// <summary>
        /// <para>${mapping_Theme_event_ThemeReseted_D}</para>
        /// </summary>
        internal event System.EventHandler ThemeReseted;
        #endregion internalevent
    }
}
