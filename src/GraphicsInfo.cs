/*
 * Root of one drawing configuration: a device code and number, the per-device DrawInfo list, the
 * global describe and click-label lists, and one font.
 */
using System.Collections.Generic;

namespace Com.DrawUI
{
    public class GraphicsInfo
    {
        [Com.Common.XmlFiledAttribute]
        public string DeviceCode { get; set; }

        [Com.Common.XmlFiledAttribute]
        public int Number { get; set; }

        /// <summary>
        /// 绘制信息集合
        /// </summary>
        [Com.Common.XmlListFiledAttribute]
        public List<DrawInfo> DrawInfos { get; set; }

        /// <summary>
        /// 全局绘制描述
        /// </summary>
        [Com.Common.XmlListFiledAttribute]
        public List<DrawDescribe> DrawDescribes { get; set; }
        
        /// <summary>
        /// 全局点击绘制描述
        /// </summary>
        [Com.Common.XmlListFiledAttribute]
        public List<ClickLabelInfo> ClickLabelInfos { get; set; }

        /// <summary>
        /// A single nested object, unlike the three list-tagged collections above.
        /// </summary>
        [Com.Common.XmlObjFiledAttribute]
        public FontInfo Font { get; set; }
    }
}
