/*
 * Event data that gives handlers an int array of SmID values. The constructor keeps the caller's
 * array reference, and SelectedsSmID returns that same array, so edits on either side are shared.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;
using Microsoft.Win32;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;

namespace SuperMap.UI
{
    internal class TabularSelectedEventArgs : EventArgs
    {
        private int[] m_smidList;

        internal TabularSelectedEventArgs( int[] smidList )
        {
            m_smidList = smidList;
        }

        public int[] SelectedsSmID
        {
            get
            {
                return m_smidList;
            }
        }
    }
}
