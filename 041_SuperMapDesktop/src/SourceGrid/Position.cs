/*
 * Grid cell coordinate held as an immutable row/column pair with value equality. Position.Empty,
 * with both indices -1, marks "no position", and IsEmpty tests for exactly that pair. Min and Max
 * combine two positions one component at a time, so the result may match neither input.
 * Equals(object) and the == and != operators all delegate to Equals(Position).
 */
using System;
namespace SourceGrid
{
    /// <summary>
    /// 用于定位行列数
    /// </summary>
    [Serializable()]
    internal struct Position
    {
        #region Construction
        /// <summary>
        /// 表示空行列数的常量
        /// </summary>
        public const int c_EmptyIndex = -1;
        /// <summary>
        /// 构建行列数
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        public Position(int row,int col) 
        {
            // There is no range check. Any values are stored as given, so a Position can hold (-1,
            // 3), which is neither a real cell nor Empty.
            m_Row = row;
            m_Col = col;
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// Only the constructor writes these fields, so a Position never changes after creation;
        /// default(Position) is (0, 0), not Empty.
        /// </summary>
        private int m_Row;
        private int m_Col;
        #endregion
        /// <summary>
        /// 包含空行列数的设置
        /// </summary>
        public static readonly Position Empty = new Position(Position.c_EmptyIndex, Position.c_EmptyIndex);
        #region Public 位置属性

        /// <summary>
        /// 获取行
        /// </summary>
        public int Row
        {
            get
            {
                return m_Row;
            }
        }
        /// <summary>
        /// 获取列
        /// </summary>
        public int Column
        {
            get
            {
                return m_Col;
            }
        }

        /// <summary>
        /// 确定是否是空位置
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Both indices must be -1; a half-empty value such as (-1, 5) returns false.
            return Equals(Empty);
        }
        #endregion

        #region Override
        /// <summary>
        /// 获得HashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Uses only the row, which still keeps equal positions hashing alike: (3, 1) and (3,
            // 7) share hash 3 and are told apart by Equals.
            return Row;
        }
        /// <summary>
        /// 确定是否相等
        /// </summary>
        /// <param name="p_Position"></param>
        /// <returns></returns>
        public bool Equals(Position p_Position)
        {
            return m_Col == p_Position.m_Col && m_Row == p_Position.m_Row;
        }
        /// <summary>
        /// 确定是否相等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The is check makes null, or any object that is not a Position, compare false instead
            // of failing on the cast.
            return obj is Position && Equals((Position)obj);
        }
        /// <summary>
        /// 确定是否相等
        /// </summary>
        /// <param name="Left"></param>
        /// <param name="Right"></param>
        /// <returns></returns>
        public static bool operator ==(Position Left, Position Right)
        {
            return Left.Equals(Right);
        }
        /// <summary>
        /// 确定是否相等
        /// </summary>
        /// <param name="Left"></param>
        /// <param name="Right"></param>
        /// <returns></returns>
        public static bool operator !=(Position Left, Position Right)
        {
            return !Left.Equals(Right);
        }
        /// <summary>
        /// 转化为字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Row, then column, joined by a semicolon: row 2, column 5 gives "2;5".
            return Row + ";" + Column;
        }
        #endregion

        #region Static Function
        /// <summary>
        /// 获取最小的位置
        /// </summary>
        /// <param name="p_Position1"></param>
        /// <param name="p_Position2"></param>
        /// <returns></returns>
        public static Position Min(Position p_Position1,Position p_Position2)
        {
            // Row and column are chosen independently, so Min((2, 5), (4, 1)) is (2, 1), a
            // position neither input holds; on a tie the second argument's value is taken, which
            // is the same number.
            int p_Row;
            if (p_Position1.Row < p_Position2.Row)
                p_Row = p_Position1.Row;
            else
                p_Row = p_Position2.Row;

            int p_Col;
            if (p_Position1.Column < p_Position2.Column)
                p_Col = p_Position1.Column;
            else
                p_Col = p_Position2.Column;

            return new Position(p_Row, p_Col);
        }
        /// <summary>
        /// 获取最大的位置
        /// </summary>
        /// <param name="p_Position1"></param>
        /// <param name="p_Position2"></param>
        /// <returns></returns>
        public static Position Max(Position p_Position1, Position p_Position2) 
        {
            // Mirror of Min: Max((2, 5), (4, 1)) gives (4, 5). If Empty is one argument, its -1
            // indices lose to any non-negative index.
            int p_Row;
            if (p_Position1.Row > p_Position2.Row)
                p_Row = p_Position1.Row;
            else
                p_Row = p_Position2.Row;

            int p_Col;
            if (p_Position1.Column > p_Position2.Column)
                p_Col = p_Position1.Column;
            else
                p_Col = p_Position2.Column;

            return new Position(p_Row, p_Col);

        }
        #endregion
    }

}
