// Stands in for SourceGrid.Cells.Models.ModelContainer (grid library not available): the models of a cell or grid, the value model among them.
using System;
using System.Collections.Generic;

namespace SourceGrid.Cells.Models
{
    internal class ModelContainer
    {
        private readonly List<IModel> m_models = new List<IModel>();
        private IValueModel m_valueModel;

        public IValueModel ValueModel
        {
            get { return m_valueModel; }
            set { m_valueModel = value; }
        }

        public void AddModel(IModel model)
        {
            if (model == null)
                return;
            IValueModel valueModel = model as IValueModel;
            if (valueModel != null)
            {
                m_models.Remove(m_valueModel);
                m_valueModel = valueModel;
            }
            m_models.Add(model);
        }

        public void RemoveModel(IModel model)
        {
            if (model == null)
                return;
            m_models.Remove(model);
            if (model == m_valueModel)
                m_valueModel = null;
        }

        public IModel FindModel(Type type)
        {
            foreach (IModel model in m_models)
                if (type.IsInstanceOfType(model))
                    return model;
            return null;
        }

        public IEnumerable<IModel> Models
        {
            get { return m_models; }
        }
    }
}
