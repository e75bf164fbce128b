/*
 * Holds one click-label entry, which pairs a template, a describe code and click-label and label
 * type integers.
 */
using Com.Common;
using Com.Common.DataConvert;
using System;

namespace Com.DrawUI
{
    [Serializable]
    public class ClickLabelInfo
    {
        [XmlFiledAttribute]
        public string Templte { get; set; }
        //描述代码
        [XmlFiledAttribute]
        public string DescribeCode { get; set; }
        //单击标签类型
        [XmlFiledAttribute]
        public int ClickLabelTypeInt { get; set; }
        /// <summary>
        /// 名称、设备名称、里程,设备类型=LabelType
        /// </summary>
        [XmlFiledAttribute]
        public int LabelTypeInt { get; set; }
        /// <summary>
        /// A plain cast, so an integer with no defined LabelType value is returned unchanged.
        /// </summary>
        public LabelType Type { get { return (LabelType)LabelTypeInt; } }
    }
}
