using System;

namespace VelveTo
{
    /// <summary>
    /// 单位实体
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public struct UnitTypeEntity<T>
    {
        /// <summary>
        /// The field names are used as they stand; MMVlaue reads and writes invoiceVlaue.
        /// </summary>
        private T piexlVlaue;
        private T invoiceVlaue;

        /// <summary>
        /// 单位实体
        /// </summary>
        /// <param name="_piexl">像素值</param>
        /// <param name="_mm">毫米值</param>
        public UnitTypeEntity(T _piexl, T _mm)
        {
            piexlVlaue = _piexl;
            invoiceVlaue = _mm;
        }
        /// <summary>
        /// 像素值
        /// </summary>
        public T PiexlVlaue
        {
            get { return piexlVlaue; }
            set { piexlVlaue = value; }
        }
        /// <summary>
        /// 毫米值
        /// </summary>
        public T MMVlaue
        {
            get { return invoiceVlaue; }
            set { invoiceVlaue = value; }
        }
        /// <summary>
        /// 值转字符串
        /// </summary>
        public string ValueToString
        {
            get
            {
                // The is-checks run against the boxed T, so a SizeF or Size pair uses the
                // System.Drawing converters, giving text such as "10, 20" for each side.
                if (this.MMVlaue is System.Drawing.SizeF)
                {
                    System.Drawing.SizeFConverter s = new System.Drawing.SizeFConverter();
                    return s.ConvertToString(this.MMVlaue) + "|" + s.ConvertToString(this.PiexlVlaue);
                }
                else if (this.MMVlaue is System.Drawing.Size)
                {
                    System.Drawing.SizeConverter s = new System.Drawing.SizeConverter();
                    return s.ConvertToString(this.MMVlaue) + "|" + s.ConvertToString(this.PiexlVlaue);
                }
                else
                {
                    // The text is the millimetre value, then "|", then the pixel value; a null
                    // side adds no text, so a pair of nulls gives just "|".
                    return (this.MMVlaue != null ? this.MMVlaue.ToString() : null) + "|" + (this.PiexlVlaue != null ? this.PiexlVlaue.ToString() : null);
                }
            }
        }
    }
}
