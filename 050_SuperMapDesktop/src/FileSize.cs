/*
 * Holds a size number with its unit and does arithmetic, equality and unit conversion on it; the
 * operators keep the unit of the left operand. ConvertTo rescales the number by powers of 1024
 * worked out from the unit enum's integer values. ToStringClever calls ConvertTo again and again
 * to climb to the next larger unit until the number is at most 1024 or the unit is PB, then
 * formats it with ToString.
 */
using System;


namespace SuperMap.Desktop
{
    internal struct FileSize
    {
        /// <summary>
        /// 当前数值
        /// </summary>
        internal double Size;

        /// <summary>
        /// 当前单位
        /// </summary>
        internal FileSizeType SizeType;

        /// <summary>
        /// Builds a new zero value in the Byte unit on each read.
        /// </summary>
        internal static FileSize Zero
        {
            get
            {
                return new FileSize(0, FileSizeType.Byte);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="size"></param> 当前数值
        /// <param name="sizeType"></param> 当前单位
        public FileSize(double size, FileSizeType sizeType)
        {
            this.Size = size;
            this.SizeType = sizeType;
        }

        /// <summary>
        /// 将value转换为指定的size类型
        /// </summary>
        internal FileSize ConvertTo(FileSizeType targetType)
        {
            // Starts from a copy, so when the target unit equals the current one the value comes
            // back unchanged and the receiver is never altered.
            FileSize convertedSize = new FileSize(this.Size, this.SizeType);

            if (targetType != this.SizeType)
            {
                convertedSize.SizeType = targetType;

                //使用对数和幂的计算来解决这个问题具有很强的通用性
                //例如，希望得到1GB=1024^(3-2)MB？什么公式呢？log1024(3)-log1024(2)=x，
                //exp(x*log(1024))=1024^x=1024^(3-2)=1024^1MB=1024MB
                int targetPow = System.Convert.ToInt32(System.Math.Log(((int)targetType), 2));
                int thisPow = System.Convert.ToInt32(System.Math.Log(((int)this.SizeType), 2));
                // Each unit's exponent is log base 2 of its enum integer, so units are expected to
                // double from one to the next; e.g. with integers 4 for the source and 1 for the
                // target, 2 - 0 = 2 and the size is multiplied by 1024^2, while a larger target
                // gives a negative power and divides instead.
                int offPow = thisPow - targetPow;
                convertedSize.Size = System.Math.Pow(1024, offPow) * this.Size;
            }

            return convertedSize;
        }

        /// <summary>
        /// 重载不等于运算符
        /// </summary>
        public static bool operator !=(FileSize left, FileSize right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Compares number and unit as stored, with no conversion, so 1 in one unit never equals
        /// 1024 in the next smaller unit; the doubles must match exactly.
        /// </summary>
        public static bool operator ==(FileSize left, FileSize right)
        {
            return (left.Size == right.Size) && (left.SizeType == right.SizeType);
        }

        public static FileSize operator /(FileSize left, double right)
        {
            // Dividing by zero returns the value unchanged instead of producing infinity.
            if (right.Equals(0))
            {
                return left;
            }

            return new FileSize(left.Size / right, left.SizeType);
        }

        public static FileSize operator *(FileSize left, double right)
        {
            return new FileSize(left.Size * right, left.SizeType);
        }

        public static FileSize operator +(FileSize left, double right)
        {
            return new FileSize(left.Size + right, left.SizeType);
        }

        public static FileSize operator -(FileSize left, double right)
        {
            // Results below zero are clamped to 0 in the same unit, e.g. 3 - 5 gives 0.
            if ((left.Size - right) < 0)
            {
                return new FileSize(0, left.SizeType);
            }

            return new FileSize(left.Size - right, left.SizeType);
        }

        public override bool Equals(object obj)
        {
            return this == (FileSize)obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// 重载ToString()方法,返回 1.0 Byte格式的字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // F1 keeps one decimal place, e.g. 2.5 gives "2.5", followed by the name of the unit
            // enum value.
            return this.Size.ToString("F1") + " " + this.SizeType.ToString();
        }

        /// <summary>
        /// 自动换算到合适的单位,返回 1.0 MB格式的字符串
        /// </summary>
        /// <returns></returns>
        public string ToStringClever()
        {
            FileSize value = this;
            // Only a number strictly above 1024 moves up, so exactly 1024 stays in its unit; each
            // step doubles the enum integer to reach the next unit, e.g. 2048 in the lowest unit
            // gives offPow -1 and becomes 2 of the next one.
            while (value.SizeType != FileSizeType.PB && value.Size > 1024)
            {
                FileSizeType newSizeType = (FileSizeType)System.Enum.ToObject(typeof(FileSizeType), (int)value.SizeType * 2);
                value = value.ConvertTo(newSizeType);
            }
            return value.ToString();
        }
    }
}
