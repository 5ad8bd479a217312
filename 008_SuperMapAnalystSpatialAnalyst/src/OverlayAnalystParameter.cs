/*
 * Holds the options for one overlay run: the field names to keep from the source and from the
 * operation input, a non-negative tolerance, an output type and a single-result flag. The copy
 * constructor gives the new object its own field lists. Each list setter validates the whole array
 * before replacing the stored names, so a rejected array leaves the previous names in place.
 * Getters return array copies, so callers cannot change the stored lists through them.
 */
namespace SuperMap.Analyst.SpatialAnalyst {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using SuperMap.Data;

    public class OverlayAnalystParameter{
        /// <summary>
        /// Both public constructors create these lists, and the setters refill them in place rather
        /// than replacing them.
        /// </summary>
        private List<string> m_sourceFields;
        private List<string> m_targetFields;
        private double m_tolerance;
        private OverlayAnalystOutputType m_OutputType;
        private bool m_bSingleResult;
        private void Initialize(List<string> sourceFields, List<string> targetFields, double tolerance){
            this.m_sourceFields = sourceFields;
            this.m_targetFields = targetFields;
            this.m_tolerance = tolerance;
        }
        /// <summary>
        /// Copies list contents into new lists, so later edits to either object's retained fields
        /// leave the other unchanged; a null source throws ArgumentNullException.
        /// </summary>
        public OverlayAnalystParameter(OverlayAnalystParameter overlayAnalystParameter){
            if (overlayAnalystParameter == null){
                throw new ArgumentNullException("overlayAnalystParameter");
            }
            List<string> sourceFields = new List<string>();
            List<string> targetFields = new List<string>();
            sourceFields.AddRange(overlayAnalystParameter.m_sourceFields.ToArray());
            targetFields.AddRange(overlayAnalystParameter.m_targetFields.ToArray());
            this.m_sourceFields = sourceFields;
            this.m_targetFields = targetFields;
            this.m_tolerance = overlayAnalystParameter.m_tolerance;
            this.m_OutputType = overlayAnalystParameter.m_OutputType;
            this.m_bSingleResult = overlayAnalystParameter.m_bSingleResult;
        }
        /// <summary>
        /// Defaults: no retained fields, tolerance 0, OutputType Input, and a single result.
        /// </summary>
        public OverlayAnalystParameter(){
            List<string> targetFields = new List<string>();
            this.m_sourceFields = new List<string>();
            this.m_targetFields = targetFields;
            this.m_tolerance = 0.0;
            this.m_OutputType = OverlayAnalystOutputType.Input;
            this.m_bSingleResult = true;
        }
        public string[] SourceRetainedFields{
            get{
                return m_sourceFields.ToArray();
            }
            set{
                int i;
                if (value == null){
                    throw (new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull)));
                }
                int length = value.Length;
                // Finds the first null or whitespace-only entry: {"A", " ", "B"} stops at i = 1
                // and throws with parameter name "value[1]", leaving the stored list untouched. An
                // empty array passes and clears the list.
                for (i = 0; i < length; i++){
                    if ((value[i] == null) || (string.IsNullOrEmpty(value[i].Trim())))
                        break;
                }
                if (i < length){
                    throw (new ArgumentException(RS.GetString(RS.StringIsEmpty), "value[" + i.ToString() + "]"));
                }
                m_sourceFields.Clear();
                m_sourceFields.AddRange(value);
            }
        }
        public string[] OperationRetainedFields{
            get{
                return m_targetFields.ToArray();
            }
            set{
                int i;
                if (value == null){
                    // Unlike SourceRetainedFields, a null value here throws without an RS message.
                    throw new ArgumentNullException("value");
                }
                int length = value.Length;
                for (i = 0; i < length; i++){
                    if ((value[i] == null) || (string.IsNullOrEmpty(value[i].Trim())))
                        break;
                }
                if (i < length){
                    throw (new ArgumentException(RS.GetString(RS.StringIsEmpty), "value[" + i.ToString() + "]"));
                }
                m_targetFields.Clear();
                m_targetFields.AddRange(value);
            }
        }
        public double Tolerance{
            get{
                return this.m_tolerance;
            }
            set{
                // Zero is allowed and only negatives are rejected; for example, -0.5 throws
                // ArgumentException and keeps the old tolerance.
                if (value < 0.0){
                    throw (new ArgumentException(RS.GetString(RS.CannotLessZero), "value"));
                }
                this.m_tolerance = value;
            }
        }
        /// <summary>
        /// Stored as given, with no validation.
        /// </summary>
        public OverlayAnalystOutputType OutputType{
            get{
                return this.m_OutputType;
            }
            set{
                this.m_OutputType = value;
            }
        }
        public bool IsSingleResult{
            get{
                return this.m_bSingleResult;
            }
            set{
                this.m_bSingleResult = value;
            }
        }
    }
}
