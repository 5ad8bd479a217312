/*
 * Adds a progress event for the whole process and shorter NDVI and NDWI overloads to the partial
 * ImageAnalyst class. Handlers attached to Stepped live in one static delegate chain shared by all
 * callers, and code in the assembly reports progress through OnStepped. Each shorter overload
 * fixes the invalid-value argument at -9999 and passes every other argument unchanged to the
 * seven-argument overload of the same name.
 */
using System;
using System.Collections.Generic;

using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class ImageAnalyst
    {
        /// <summary>
        /// Static backing field for Stepped. It is null while no handler is attached; otherwise it
        /// holds the combined chain of every handler added and not yet removed.
        /// </summary>
        private static SteppedEventHandler m_stepped = null;
        /// <summary>
        /// <para>${CAStep_remarks}</para>
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            add
            {
                // Delegate.Combine appends the handler to the chain, so adding the same handler
                // twice makes it run twice for each step.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                // Delegate.Remove takes out the last occurrence of the handler and leaves the
                // chain unchanged if the handler is absent. Removing the only remaining handler
                // sets the field back to null, which turns OnStepped into a no-op.
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
            }
        }
        /// <summary>
        /// Raises Stepped with a null sender, because the event is static and no instance stands
        /// behind it. With no handlers attached, nothing happens.
        /// </summary>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }


        /// <summary>
        /// The constructor sets nothing.
        /// </summary>
        public ImageAnalyst()
        {}

        /// <summary>
        /// <para>${IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource}</para>
        /// <para><img src="IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_C1.png" /></para> 
        /// <para><img src="IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_C2.png" /></para> 
        /// <para><img src="IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_C3.png" /></para> 
        /// <para><img src="IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_font.png" /></para> 
        /// </summary>
        /// <param name="nirDataset">${IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_param_NIRDataset}</param>
        /// <param name="nirIndex">${IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_param_NIRIndex}</param>
        /// <param name="redDataset">${IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_param_VISDataset}</param>
        /// <param name="redIndex">${IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_param_VISIndex}</param>
        /// <param name="targetName">${IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_param_targetDatasetName}</param>
        /// <param name="targetDatasource">${IA_NDVI_DatasetImage_int_DatasetImage_int_String_Datasource_param_targetDatasource}</param>

        public static DatasetGrid NDVI(DatasetImage nirDataset, int nirIndex, DatasetImage redDataset, int redIndex, string targetName, Datasource targetDatasource)
        {
            // This form always passes -9999 as the invalid value. Callers who need a different
            // value use the seven-argument overload, which takes it explicitly.
            double invalidValue = -9999;
            return NDVI(nirDataset, nirIndex, redDataset, redIndex, targetName, targetDatasource, invalidValue);
        }

        /// <summary>
        /// <para>${IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource}</para>
        /// <para><img src="IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_C1.png" /></para> 
        /// <para><img src="IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_C2.png" /></para> 
        /// <para><img src="IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_C3.png" /></para> 
        /// <para><img src="IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_font.png" /></para> 
        /// </summary>
        /// <param name="nirDataset">${IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_param_NIRDataset}</param>
        /// <param name="nirIndex">${IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_param_NIRIndex}</param>
        /// <param name="greenDataset">${IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_param_VISDataset}</param>
        /// <param name="greenIndex">${IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_param_VISIndex}</param>
        /// <param name="targetName">${IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_param_targetDatasetName}</param>
        /// <param name="targetDatasource">${IA_NDWI_DatasetImage_int_DatasetImage_int_String_Datasource_param_targetDatasource}</param>

        public static DatasetGrid NDWI(DatasetImage nirDataset, int nirIndex, DatasetImage greenDataset, int greenIndex, string targetName, Datasource targetDatasource)
        {
            // Same forwarding as NDVI, with the green band taking the place of the red band and
            // -9999 again fixed as the invalid value.
            double invalidValue = -9999;
            return NDWI(nirDataset, nirIndex, greenDataset, greenIndex, targetName, targetDatasource, invalidValue);
        }

    }
}
