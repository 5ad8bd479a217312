/*
 * Holds the settings for creating one new dataset: the DesDatasource name and DesDatasetname, the
 * TemDatasource and TemDataset values, the NewDatasetType, the EncodeType and a WndHandleMode.
 * Each property reads or writes its own field with no checks, so nothing keeps the values
 * consistent with each other; a null or unset value is stored and returned as is.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	public class NewDatasetInfo
	{
		string m_desDatasource;
		Datasource m_temDatasource;
		Dataset m_temDataset;
		NewDatasetType m_DatasetType;
		EncodeType m_encodeType;
		string m_strDesDatasetname;
		WndHandleMode m_ModeType;

		public string DesDatasource
		{
			get
			{
				return m_desDatasource;
			}
			set
			{
				m_desDatasource = value;
			}
		}

		public Datasource TemDatasource
		{
			get
			{
				return m_temDatasource;
			}
			set
			{
				m_temDatasource = value;
			}
		}

		public Dataset TemDataset
		{
			get
			{
				return m_temDataset;
			}
			set
			{
				m_temDataset = value;
			}
		}

		public NewDatasetType NewDatasetType
		{
			get
			{
				return m_DatasetType;
			}
			set
			{
				m_DatasetType = value;
			}
		}

		public EncodeType EncodeType
		{
			get
			{
				return m_encodeType;
			}
			set
			{
				m_encodeType = value;
			}
		}

		public string DesDatasetname
		{
			get
			{
				return m_strDesDatasetname;
			}
			set
			{
				m_strDesDatasetname = value;
			}
		}

		public WndHandleMode ModeType
		{
			get
			{
				return m_ModeType;
			}
			set
			{
				m_ModeType = value;
			}
		}
	}
}
