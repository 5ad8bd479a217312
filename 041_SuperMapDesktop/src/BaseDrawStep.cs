/*
 * Keeps an undo/redo history of base points for drawing a line: a list holds every added point,
 * and m_step counts how many of them are active. AddNewStep drops any points past the current step
 * before appending, GoBack and GoForward move the step within 0 to the list count, and BasePoint
 * reads or writes the last active point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 画线线步骤类
    /// </summary>
    class BaseLineDrawStep : IBaseDrawStep 
    {
        // 记录加入的基点-不是鼠标点
        private List<Point2D> m_basePoints;
        // 当前步骤
        private int m_step;
        // 当前鼠标点
        private Point2D m_currentPoint;

        public System.Collections.Generic.List<Point2D> BasePoints
        {
            get { return m_basePoints; }
            set { m_basePoints = value; }
        }

        /// <summary>
        /// Gives the point at index Step-1, or Point2D.Empty when Step is 0; setting it at Step 0
        /// changes nothing.
        /// </summary>
        internal Point2D BasePoint
        {
            get
            {
                if (m_step > 0)
                {
                    return m_basePoints[m_step - 1];
                }
                else
                {
                    return Point2D.Empty;
                }
            }
            set
            {
                if (m_step > 0)
                {
                    m_basePoints[m_step - 1] = value;
                }
            }
        }

        internal Point2D CurrentPoint
        {
            get { return m_currentPoint; }
            set { m_currentPoint = value; }
        }

        public BaseLineDrawStep()
        {
            m_step = 0;
            m_basePoints = new List<Point2D>();
        }

        public int Step
        {
            get { return m_step; }
            set { m_step = value; }
        }

        public void GoBack(int step)
        {
            m_step--;
            // Clamped at zero, so repeated undos stop with BasePoint returning Empty.
            if (m_step < 0)
            {
                m_step = 0;
            }
        }

        public void GoForward(int step)
        {
            m_step++;
            // Clamped so redo never passes the recorded points; with 3 points at step 3, another
            // call stays at 3.
            if (m_step > m_basePoints.Count)
            {
                m_step = m_basePoints.Count;
            }
        }

        public void AddNewStep(Point2D basePoint)
        {
            
            // 如果当前鼠标点在中间,则后面步骤应该要删除
            // m_step表示m_basePoints长度  注:m_step!=m_basePoints.Count  
            if (m_step >= 0 && m_step < m_basePoints.Count)
            {
                // With 4 points at step 2, indexes 2 and 3 are removed, so the new point lands at
                // index 2 and step becomes 3.
                m_basePoints.RemoveRange(m_step, m_basePoints.Count - m_step);
            }
            m_step++;
            m_basePoints.Add(basePoint);
        }

        public void Reset()
        {
            m_step = 0;
            m_basePoints.Clear();
        }
    }

    class BaseAssistant
    {
        public static void LengthAssistant(Point2D startPoint, Point2D currentPoint)
        {
            
        }

        public static void AngleAssistant(Point2D startPoint, Point2D currentPoint)
        {
        }
    }
}
