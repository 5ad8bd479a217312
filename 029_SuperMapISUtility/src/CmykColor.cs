/*
 * Holds a colour as four integer components, each of which its property setter keeps between 0 and
 * 100 inclusive. Every constructor assigns through those setters, so the range rule lives in one
 * place and no component can hold a value outside it. Out-of-range input raises
 * ArgumentOutOfRangeException instead of being clamped. The copy constructor takes values that
 * another instance already holds in range.
 */
namespace SuperMap.IS.Utility
{
    using System;
    /// <summary>
    /// <para>${utilitytype_cmykcolor_description}</para>
    /// <para>${utilitytype_cmykcolor_use1}</para>
    /// </summary>
    /// <example>
    ///${utilitytype_cmykcolor_example}
    /// </example>	
    /// <remarks>		
    /// <para>${utilitytype_cmykcolor_remartks1}</para>		
    /// </remarks>
    [Serializable()]
    public sealed class CmykColor
    {
        /// <summary>${utilitytype_cmykcolor_Private_field_cyan_D}</summary>
        private int cyan;

        /// <summary>${utilitytype_cmykcolor_Private_field_magent_D}</summary>
        private int magent;

        /// <summary>${utilitytype_cmykcolor_Private_field_yellow_D}</summary>
        private int yellow;

        /// <summary>${utilitytype_cmykcolor_Private_field_black_D}</summary>
        private int black;

        #region 属性

        /// <summary>${utilitytype_cmykcolor_field_cyan_1_D}</summary>
        /// <value>${utilitytype_cmykcolor_field_cyan_1_V}</value>
        /// <exception cref="ArgumentOutOfRangeException">${utilitytype_cmykcolor_field_cyan_1_EE_R}</exception> 
        public int C
        {
            get
            {
                return this.cyan;
            }

            set
            {
                // Both ends are inclusive: 0 and 100 are accepted, while -1 or 101 throw and leave
                // the previous value unchanged.
                if (value >= 0 && value <= 100)
                {
                    this.cyan = value;
                }
                else
                {
                    // The exception is created without a parameter name or message, so it does not
                    // say which component was rejected.
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>${utilitytype_cmykcolor_field_magent_1_D}</summary>
        /// <value>${utilitytype_cmykcolor_field_magent_1_V}</value>
        /// <exception cref="ArgumentOutOfRangeException">${utilitytype_cmykcolor_field_magent_1_EE_R}</exception>
        public int M
        {
            get
            {
                return this.magent;
            }

            set
            {
                // Same inclusive 0 to 100 rule as C.
                if (value >= 0 && value <= 100)
                {
                    this.magent = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>${utilitytype_cmykcolor_field_yellow_1_D}</summary>
        /// <value>${utilitytype_cmykcolor_field_yellow_1_V}</value>
        /// <exception cref="ArgumentOutOfRangeException">${utilitytype_cmykcolor_field_yellow_1_EE_R}</exception>
        public int Y
        {
            get
            {
                return this.yellow;
            }

            set
            {
                // Same inclusive 0 to 100 rule as C.
                if (value >= 0 && value <= 100)
                {
                    this.yellow = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>${utilitytype_cmykcolor_field_black_1_D}</summary>
        /// <value>${utilitytype_cmykcolor_field_black_1_V}</value>
        /// <exception cref="ArgumentOutOfRangeException">${utilitytype_cmykcolor_field_black_1_EE_R}</exception>
        public int K
        {
            get
            {
                return this.black;
            }

            set
            {
                // Same inclusive 0 to 100 rule as C.
                if (value >= 0 && value <= 100)
                {
                    this.black = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }
        #endregion

        #region 构造函数
         /// <summary>
        /// <para>${utilitytype_cmykcolor_constructor_none_D}</para>
        /// </summary>
        public CmykColor()
        {
            // Assigning 0 through the setters gives the same state as the field defaults, and 0
            // always passes the range check.
            this.C = 0;
            this.M = 0;
            this.Y = 0;
            this.K = 0;
        }
        /// <summary>
        /// ${utilitytype_cmykcolor_constructor_System.Int32_System.Int32_System.Int32_System.Int32_D}
        /// </summary>
        /// <param name="c">${utilitytype_cmykcolor_constructor_System.Int32_System.Int32_System.Int32_System.Int32_param_cyan}</param>
        /// <param name="m">${utilitytype_cmykcolor_constructor_System.Int32_System.Int32_System.Int32_System.Int32_param_magent}</param>
        /// <param name="y">${utilitytype_cmykcolor_constructor_System.Int32_System.Int32_System.Int32_System.Int32_param_yellow}</param>
        /// <param name="k">${utilitytype_cmykcolor_constructor_System.Int32_System.Int32_System.Int32_System.Int32_param_black}</param>
        /// <exception cref="ArgumentOutOfRangeException">${utilitytype_cmykcolor_constructor_EE}</exception>
        public CmykColor(int c, int m, int y, int k)
        {
            // All four values are checked before any is assigned. For example, (10, 20, 101, 0)
            // fails on y and throws, and no instance is returned.
            if (c >= 0 && c <= 100 && m >= 0 && m <= 100 && y >= 0 && y <= 100 && k >= 0 && k <= 100)
            {
                // Every value has already passed the check above, so these setters cannot throw
                // here.
                this.C = c;
                this.M = m;
                this.Y = y;
                this.K = k;
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// ${utilitytype_cmykcolor_constructor_SuperMap.IS.Utility.CmykColor_D}
        /// </summary>
        /// <param name="cmykColor">${utilitytype_cmykcolor_constructor_SuperMap.IS.Utility.CmykColor_param_cmykColor}</param> 
        public CmykColor(CmykColor cmykColor)
        {
            // A null source is accepted without error. The fields keep their defaults, which gives
            // the same 0, 0, 0, 0 colour as the parameterless constructor.
            if (cmykColor != null)
            {
                // The source's values are already in range, so copying them through the setters
                // passes the same check again without throwing.
                this.C = cmykColor.C;
                this.M = cmykColor.M;
                this.Y = cmykColor.Y;
                this.K = cmykColor.K;
            }
        }
        #endregion
    }
}
