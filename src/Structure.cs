/*
 * Enums that select the shape drawn for a describe, whether its value is static or fetched each
 * frame, and which lookup fills a click-label line.
 */
using System.Drawing;
using Com.Common;

namespace Com.DrawUI
{
    /// <summary>
    /// 绘画描述名称
    /// </summary>
    public enum DrawType
    {
        RectangleFill = 1,
        CircleFill = 2,
        RectangleRate = 3,
        Image = 4,
        Rectangle = 5,
        Circle = 6,
        RectangleText = 7,
        CircleText = 8,
        LabelText = 9,
        Text = 10,
        Button = 11,
        CircleRightText = 12
    }

    /// <summary>
    /// 绘画动、静态值取值方式
    /// </summary>
    public enum GetValueWay
    {
        /// <summary>
        /// Static describes keep their configured value and are always shown.
        /// </summary>
        Static=1,
        Dynamic=2
    }

    /// <summary>
    /// 点击弹出标签信息类型
    /// </summary>
    public enum LabelType
    {
        Filed=0,
        TaskInfo=1
    }
}
