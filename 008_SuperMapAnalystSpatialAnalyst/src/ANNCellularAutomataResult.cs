/*
 * Carries the outcome of a neural-network cellular automaton run: conversion values, accuracy
 * values and the result grid dataset, exposed only through getters.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class ANNCellularAutomataResult
    {
        private double[] m_arrConvertValue;
        private double[] m_arrAccuracy;
        private DatasetGrid m_ResultDataset;

        /// <summary>
        /// Only code in this assembly can create a result; the arrays are kept by reference, so the
        /// getters hand out those same arrays and edits to them change the result.
        /// </summary>
        internal ANNCellularAutomataResult(double[] arrConvertValue, double[] arrAccuracy, DatasetGrid resultDataset)
        {
            this.m_arrConvertValue = arrConvertValue;
            this.m_arrAccuracy = arrAccuracy;
            this.m_ResultDataset = resultDataset;
        }

        public double[] ConvertValues
        {
            get
            {
                return this.m_arrConvertValue;
            }
        }

        public double[] Accuracys
        {
            get
            {
                return this.m_arrAccuracy;
            }
        }

        public DatasetGrid ResultDataset
        {
            get
            {
                return this.m_ResultDataset;
            }
        }
    }
}
