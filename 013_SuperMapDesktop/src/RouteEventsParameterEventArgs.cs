/*
 * Carries one route-events parameter kind and its value as event data; both are set only by the
 * constructor and exposed read-only inside the assembly.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 记录事件的参数。
    /// </summary>
    internal class RouteEventsParameterEventArgs : EventArgs
    {
        private RouteEventsParameterType m_parameterType;
        /// <summary>
        /// Typed as object, so any value, including null, is stored.
        /// </summary>
        private object m_parameterValue;

        internal RouteEventsParameterType ParameterType
        {
            get
            {
                return m_parameterType;
            }
        }

        internal object ParameterValue
        {
            get
            {
                return m_parameterValue;
            }
        }


        /// <summary>
        /// Stores both arguments without checking that the value suits the parameter type.
        /// </summary>
        public RouteEventsParameterEventArgs(RouteEventsParameterType parameterType, object value)
        {
            this.m_parameterType = parameterType;
            this.m_parameterValue = value;
        }
    }
}
