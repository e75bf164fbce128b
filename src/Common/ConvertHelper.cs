using System;
using System.Globalization;

namespace Com.Common.DataConvert
{
    /// <summary>
    /// 将XML中的文本值转换为属性类型
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// Numbers are read with the invariant culture; an object property keeps the text itself.
        /// </summary>
        public static object ConvertTo(string text, Type type)
        {
            if (type == typeof(object))
            {
                return text;
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
