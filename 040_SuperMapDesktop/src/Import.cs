/*
 * Defines four import actions, for SHP, MIF, KML and GRD, and each fixes its file type by
 * assigning the inherited m_fileType field. Every class has a parameterless constructor and one
 * that first passes the caller item and form to the base import action. Both construction paths
 * end with the same fixed type.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Framework;

namespace SuperMap.Desktop
{
    internal class _CtrlActionImportSHP : _CtrlActionImport
    {
        public _CtrlActionImportSHP()
        {
            m_fileType = SuperMap.Data.Conversion.FileType.SHP;
        }

        /// <summary>
        /// The base constructor runs before this body, so m_fileType is assigned only after the
        /// base setup has finished.
        /// </summary>
        public _CtrlActionImportSHP(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_fileType = SuperMap.Data.Conversion.FileType.SHP;
        }
    }

    internal class _CtrlActionImportMIF : _CtrlActionImport
    {
        public _CtrlActionImportMIF()
        {
            m_fileType = SuperMap.Data.Conversion.FileType.MIF;
        }

        public _CtrlActionImportMIF(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_fileType = SuperMap.Data.Conversion.FileType.MIF;
        }
    }

    internal class _CtrlActionImportKML : _CtrlActionImport
    {
        public _CtrlActionImportKML()
        {
            m_fileType = SuperMap.Data.Conversion.FileType.KML;
        }

        public _CtrlActionImportKML(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_fileType = SuperMap.Data.Conversion.FileType.KML;
        }
    }

    internal class _CtrlActionImportGRD : _CtrlActionImport
    {
        public _CtrlActionImportGRD()
        {
            m_fileType = SuperMap.Data.Conversion.FileType.GRD;
        }

        public _CtrlActionImportGRD(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_fileType = SuperMap.Data.Conversion.FileType.GRD;
        }
    }
}
