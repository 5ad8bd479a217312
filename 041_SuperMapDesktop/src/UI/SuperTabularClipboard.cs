/*
 * Holds a single clipboard object for the whole process in static fields, apart from the system
 * clipboard, and records whether the last stored object was a ClipFullRowContext. Each
 * SetDataObject replaces the previous object and recomputes the flag, so IsClipFullRows always
 * describes what GetDataObject returns.
 */
namespace SuperMap.Desktop.UI
{
    using System;

    internal sealed class SuperTabularClipboard
    {
        private static object m_data;
        private static bool m_isClipFullRows;

        public static object GetDataObject()
        {
            return m_data;
        }

        public static void SetDataObject(object data)
        {
            try
            {
                m_data = data;
                if (data is ClipFullRowContext)
                {
                    m_isClipFullRows = true;
                    return;
                }
                m_isClipFullRows = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public static bool IsClipFullRows
        {
            get
            {
                return m_isClipFullRows;
            }
        }
    }
}
