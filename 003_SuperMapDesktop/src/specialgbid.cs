/*
 * Holds one GB code with its dataset type name and its SpecialSymbol entries. Both constructors
 * create a list of its own, so SpecialSymbols is not null until the setter replaces it.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class SpecialGBID
    {
        private int m_GBID;
        public int GBID
        {
            get
            {
                return m_GBID;
            }
            set
            {
                m_GBID = value;
            }
        }

        private string m_datasetType;
        public string DatasetType
        {
            get
            {
                return m_datasetType;
            }
            set
            {
                m_datasetType = value;
            }
        }

        private List<SpecialSymbol> m_specialSymbols;
        public List<SpecialSymbol> SpecialSymbols
        {
            get
            {
                return m_specialSymbols;
            }
            // The setter stores the caller's list reference as given, including null, so later
            // changes to that list show through here.
            set
            {
                m_specialSymbols = value;
            }
        }

        public SpecialGBID()
        {
            m_specialSymbols = new List<SpecialSymbol>();
        }

        /// <summary>
        /// Copies the elements one by one into the new list, so later changes to the caller's list
        /// do not affect this one, although the SpecialSymbol objects themselves are shared. A null
        /// or empty list leaves SpecialSymbols empty.
        /// </summary>
        public SpecialGBID(int GBID, string datasetType, List<SpecialSymbol> specialSymbols)
        {
            m_specialSymbols = new List<SpecialSymbol>();

            this.m_GBID = GBID;
            this.m_datasetType = datasetType;
            if (specialSymbols != null && specialSymbols.Count > 0)
            {
                for (int index = 0; index < specialSymbols.Count; ++index)
                {
                    this.m_specialSymbols.Add(specialSymbols[index]);
                }
            }

        }
    }
}
