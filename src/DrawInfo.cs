/*
 * Holds the placement and options of one drawn device: a float rectangle, a name display flag,
 * describe and click-label types, and optional right-click reset and double-click actions.
 * DeviceCode, Graphics, Describes and ClickLabelInfos carry no XML attribute, unlike the
 * positional and type fields.
 */
using Com.Common;
using Com.Common.DataConvert;
using System.Collections.Generic;
using System.Drawing;

namespace Com.DrawUI
{
    public class DrawInfo
    {
        public string DeviceCode { get; set; }
        [XmlFiledAttribute]
        public float Left { get; set; }
        [XmlFiledAttribute]
        public float Top { get; set; }
        [XmlFiledAttribute]
        public float Width { get; set; }
        [XmlFiledAttribute]
        public float Height { get; set; }
        /// <summary>
        /// 需求是0显示，估此时为0时不显示
        /// </summary>
        [XmlFiledAttribute]
        public int IsNoShowNameInt { get; set; }
        [XmlFiledAttribute]
        public string ShowName { get; set; }
        /// <summary>
        /// 描述类型
        /// </summary>
        [XmlFiledAttribute]
        public int DescribeTypeInt { get; set; }
        //单击标签类型
        [XmlFiledAttribute]
        public int ClickLabelTypeInt { get; set; }

        [XmlObjFiledAttribute]
        public RightReset Reset { get; set; }

        [XmlObjFiledAttribute]
        public DoubleClick Click { get; set; }

        /// <summary>
        /// True only for exactly 1; 0, 2 or any other integer give false.
        /// </summary>
        public bool IsNoShowName { get { return IsNoShowNameInt == 1 ; } }

        public GraphicsInfo Graphics { get; set; }
        public List<DrawDescribe> Describes { get; set; }
        public List<ClickLabelInfo> ClickLabelInfos { get; set; }
        /// <summary>
        /// Builds a new RectangleF on each read from the four tagged floats, e.g. Left 10, Top 20,
        /// Width 50 and Height 30 give X 10, Y 20, right edge 60 and bottom edge 50.
        /// </summary>
        public RectangleF Rect
        {
            get
            {
                return 
                    new RectangleF 
                    { 
                        X = this.Left, 
                        Y=this.Top,
                        Height = this.Height,
                        Width = this.Width
                    };
            }
        }
    }
}
