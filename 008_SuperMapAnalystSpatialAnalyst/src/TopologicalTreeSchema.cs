/*
 * Exposes the settings of a tree-shaped schema layout as properties that read and write the native
 * schematic object directly. LevelSpacing, NodeSpacing and BreakRadio treat the inherited
 * m_pSchema as a UGSchematicCompactTree pointer. Orientation uses the base pointer together with
 * the orientation converter. Setters check their range before any native call, so a rejected value
 * leaves the native setting unchanged, and nothing is cached on the managed side.
 */
using System;
using SuperMap.Data;
using GeoCore;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_TOPOLOGICALTREESCHMEA_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.TopologicalSchema"/>
    public class TopologicalTreeSchema : TopologicalSchema
    {
        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICAL_LEVELSPACING_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_TOPOLOGICAL_LEVELSPACING_PROPERTY_VALUE}</value>
        public unsafe double LevelSpacing
        {
            get
            {
                // Each property reinterprets the inherited m_pSchema as a compact tree pointer and
                // hands it to Module1.
                GeoCore.UGSchematicCompactTree* pCompactTree = (GeoCore.UGSchematicCompactTree*)m_pSchema;
                return Module1.GetLevelSpacing(pCompactTree);
            }
            set
            {
                // Zero or negative spacing is rejected with ArgumentException; for example, 0
                // throws while 0.5 reaches the native setter.
                if (value <= 0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "LevelSpacing");
                }

                GeoCore.UGSchematicCompactTree* pCompactTree = (GeoCore.UGSchematicCompactTree*)m_pSchema;
                Module1.SetLevelSpacing(pCompactTree, value);
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICAL_NODESPACING_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_TOPOLOGICAL_NODESPACING_PROPERTY_VALUE}</value>
        public unsafe double NodeSpacing
        {
            get
            {
                GeoCore.UGSchematicCompactTree* pCompactTree = (GeoCore.UGSchematicCompactTree*)m_pSchema;
                return Module1.GetNodeSpacing(pCompactTree);
            }
            set
            {
                // Same rule as LevelSpacing: the value must be greater than zero.
                if (value <= 0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "NodeSpacing");
                }

                GeoCore.UGSchematicCompactTree* pCompactTree = (GeoCore.UGSchematicCompactTree*)m_pSchema;
                Module1.SetNodeSpacing(pCompactTree, value);
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICALTREESCHMEA_BREAKRADIO_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_TOPOLOGICALTREESCHMEA_BREAKRADIO_PROPERTY_VALUE}</value>
        public unsafe double BreakRadio
        {
            get
            {
                GeoCore.UGSchematicCompactTree* pCompactTree = (GeoCore.UGSchematicCompactTree*)m_pSchema;
                return Module1.GetBreakRadio(pCompactTree);
            }
            set
            {
                // Both bounds are inclusive: 0 and 1 are accepted, while -0.1 and 1.01 throw.
                if (value < 0 || value > 1)
                {
                    throw new ArgumentException(RS.GetString(RS.MustBetween0And1), "BreakRadio");
                }

                GeoCore.UGSchematicCompactTree* pCompactTree = (GeoCore.UGSchematicCompactTree*)m_pSchema;
                Module1.SetBreakRadio(pCompactTree, value);
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICALTREESCHMEA_ORIENTATION_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_TOPOLOGICALTREESCHMEA_ORIENTATION_PROPERTY_VALUE}</value>
        public unsafe TopologicalSchemaOrientation Orientation
        {
            get
            {
                // The native direction is cast to int and mapped back through the converter; any
                // value the converter does not know reads as LeftToRight.
                return TopologicalSchemaOrientationConvert.ToTopologicalSchemaOrientation(
                    (int)Module1.GetLayoutDirection(m_pSchema));
            }
            set
            {
                // The value is converted to the native constant first. Each named orientation has
                // its own native value, and an undefined enum value is written as
                // LAYOUT_DIRECTION_LTR.
                GeoCore.UGSchematicBase.ELayoutDirection type =
                    TopologicalSchemaOrientationConvert.ToUGToTopologicalSchemaOrientation(value);
                Module1.SetLayoutDirection(m_pSchema, type);
            }
        }
    }
}
