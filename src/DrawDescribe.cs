/*
 * Describes one drawable item: its code, name, draw type and type value, priority, maximum,
 * describe type, value source and current value. The integer fields are exposed as enums through
 * casts, and Img loads an icon from DrawTypeVaule on first use.
 */
using Com.Common;
using Com.Common.DataConvert;
using System;

namespace Com.DrawUI {
    [Serializable]
    public class DrawDescribe {
        /// <summary>
        /// 描述代码
        /// </summary>
        [XmlFiledAttribute]
        public string DescribeCode { get; set; }
        [XmlFiledAttribute]
        public string Name { get; set; }
        /// <summary>
        /// 绘图类型 ，文字、图片、位置改变图片
        /// </summary>
        [XmlFiledAttribute]
        public int DrawTypeInt { get; set; }

        /// <summary>
        /// 绘图类型值，如图片文件路径
        /// </summary>
        [XmlFiledAttribute]
        public string DrawTypeVaule { get; set; }
        /// <summary>
        /// 权重.权重值越小越靠前，最小值为0
        /// </summary>
        [XmlFiledAttribute]
        public int Priority { get; set; }
        /// <summary>
        /// 最大值 ，如权重图片绘制路径以此最大值为对应文件名
        /// </summary>
        [XmlFiledAttribute]
        public int MaxVaule { get; set; }
        /// <summary>
        /// 绘制描述类型，名称、里程、图片、辅助描述
        /// </summary>
        [XmlFiledAttribute]
        public int DescribeTypeInt { get; set; }
        /// <summary>
        /// 获取值方式；索引、接口。用
        /// </summary>
        [XmlFiledAttribute]
        public int GetValueWayInt { get; set; }
        /// <summary>
        /// 描述值
        /// </summary>
        [XmlFiledAttribute]
        public object DescribeVaule { get; set; }

        /// <summary>
        /// Plain casts, so an integer not defined in GetValueWay or DrawType is returned as is
        /// rather than rejected.
        /// </summary>
        public GetValueWay ValueWay { get { return (GetValueWay)GetValueWayInt; } }
        public DrawType Type { get { return (DrawType)DrawTypeInt; } }

        public bool IsShow = false;

        private System.Drawing.Icon _img = null;
        public System.Drawing.Icon Img
        {
            get
            {
                // Caches the first non-null icon; a null result is retried on every read, and
                // changing DrawTypeVaule afterwards does not reload it.
                if (_img == null)
                {
                    _img = CommonHelper.GetIcon(this.DrawTypeVaule);
                }
                return _img;
            }
        }
    }
}
