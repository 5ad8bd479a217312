/*
 * Records, for one form, the 2D and 3D layers added to it and the name of the dataset behind each
 * layer. The dataset names sit in one dictionary keyed by layer name, so either indexer can return
 * the name later when given the layer.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal class TagertForm
	{
		private IForm m_form;
		private Dictionary<string, string> m_datasetDictionary;
		private List<Layer> m_layers;
		private List<Layer3DDataset> m_layer3Ds;

		internal TagertForm(IForm form)
		{
			m_form = form;
			m_datasetDictionary = new Dictionary<string, string>();
			m_layers = new List<Layer>();
			m_layer3Ds = new List<Layer3DDataset>();
		}

		internal IForm OwnForm
		{
			get
			{
				return m_form;
			}
		}

		internal void AddItem(Layer layer)
		{
			m_layers.Add(layer);
			// 2D and 3D layers share this dictionary. A later layer with the same name overwrites
			// the stored dataset name, while both layers stay in their lists.
			m_datasetDictionary[layer.Name] = layer.Dataset.Name;
		}

		internal void AddItem(Layer3DDataset layer)
		{
			m_layer3Ds.Add(layer);
			m_datasetDictionary[layer.Name] = layer.Dataset.Name;
		}

		internal Layer3DDataset[] Layers3Ds()
		{
			return m_layer3Ds.ToArray();
		}

		internal string this[Layer layer]
		{
			get
			{
				// Throws KeyNotFoundException when no layer with this name was added through
				// AddItem.
				return m_datasetDictionary[layer.Name];
			}
		}

		internal string this[Layer3DDataset layer]
		{
			get
			{
				return m_datasetDictionary[layer.Name];
			}
		}
	}
}
