/*
 * Converts between background-image coordinates and the current work-area size so the diagram
 * scales with the window. BackImgWidth and BackImgHeight must be set before any scaling call,
 * since every ratio divides them by the work-area size. It also measures text, tests points
 * against rectangles and places the click label.
 */
using System;
using System.Linq;
using System.Drawing;

namespace Com.DrawUI
{
    public class DrawTool
    {
        #region 绘图工具类方法

        /// <summary>
        /// Pixel width of the background icon, set by InitDrawInfo.
        /// </summary>
        internal int BackImgWidth
        {
            get;set;
        }
        internal int BackImgHeight
        {
            get;set;
        }
        
        /// <summary>
        /// 根据绘画区域workWidth、workHeight、背景图片，计算界面工作区矩形转化为素材背景图片的相应的矩形，实现图片缩放,返回图像区域
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="workWidth"></param>
        /// <param name="workHeight"></param>
        /// <returns></returns>
        internal RectangleF GetDrawRect(RectangleF rect,int workWidth,int workHeight)
        {
            // The ratio is image size over work size, and coordinates are divided by it: an image
            // 1000 wide shown 500 wide gives ratio 2, so X 300 becomes 150.
            double ratiowidth = Convert.ToDouble(BackImgWidth)/workWidth;
            double ratioheight = Convert.ToDouble(BackImgHeight)/workHeight;
            return new RectangleF { X = (float)(rect.X / ratiowidth), Y = (float)(rect.Y / ratioheight), Width = (float)(rect.Width / ratiowidth), Height = (float)(rect.Height / ratioheight) };
        }

        /// <summary>
        /// 根据绘画区域workWidth、workHeight、背景图片，计算界面工作区字体大小转化为素材背景图片下字体的相应大小，实现缩放
        /// </summary>
        /// <param name="font"></param>
        /// <param name="workWidth"></param>
        /// <param name="workHeight"></param>
        /// <returns></returns>
        internal Font GetDrawFont(Font font, int workWidth, int workHeight)
        {                      
            double ratiowidth = Convert.ToDouble(BackImgWidth)/workWidth;
            double ratioheight = Convert.ToDouble(BackImgHeight)/workHeight;
            // The larger of the two scaled sizes is used: with ratios 2 and 1.5, size 12 becomes 6
            // or 8, and 8 is kept.
            double size = font.Size/ratiowidth > font.Size/ratioheight?font.Size/ratiowidth :font.Size/ratioheight;
            return new Font(font.FontFamily,(float)size,font.Style);
        }

        /// <summary>
        /// 获取文本的长度
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal SizeF GetTextSize(Graphics g,Font font,string text)
        {
            return g.MeasureString(text, font);
        }

        /// <summary>
        /// 判断指定的点是否位于矩形内 
        /// </summary>
        /// <param name="p"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        internal bool PointInRect(Point p,RectangleF rect)
        {
            bool flag = false;
            // All four edges count as inside.
            if (p.X <= rect.Left + rect.Width && p.X >= rect.Left && p.Y <= rect.Top + rect.Height && p.Y >= rect.Top)
            {
                 flag = true;
            }
            return flag;                       
        }

        /// <summary>
        /// 根据鼠标点击位置、待显示的信息、绘画工作区宽高计算文本信息描述左边
        /// </summary>
        /// <param name="leftpoin">鼠标左击点</param>
        /// <param name="font">字体</param>
        /// <param name="msg">待显示的文本</param>
        /// <param name="workwidth">绘画工作区宽</param>
        /// <param name="workheight">绘画工作区高</param>
        /// <returns>位置坐标</returns>
        internal RectangleF GetLabelLocation(Graphics g, Point leftpoin, Font font, string msg,int workwidth,int workheight)
        {
            RectangleF rect = new RectangleF();
            if (string.IsNullOrEmpty(msg))
            {
                return rect;
            }
            //将不同标签的文本按换行分割为数组
            var msgarr = msg.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);                   
            // Width is the widest line and height the sum of the line heights; a work width of
            // 800, click X 700 and label width 200 give X 600.
            rect.Width = msgarr.Max(x => g.MeasureString(x, font).Width);
            rect.Height = msgarr.Sum(x => g.MeasureString(x, font).Height);
            rect.Y = leftpoin.Y + 15;
            if (leftpoin.X + rect.Width > workwidth)
            {
                rect.X = workwidth - rect.Width;
            }
            else
                rect.X = leftpoin.X;                            
            return rect;                
        }       
        #endregion
    }
}
