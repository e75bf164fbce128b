/*
 * Draws a scaled, periodically refreshed device diagram and maps mouse clicks back to its
 * elements. InitDrawInfo loads a background icon and an XML list of device graphics, then gives
 * each drawing element its own describe and click-label lists. DoDraw paints the background,
 * refreshes values through the IDrawDescribeTool passed to the constructor, draws one describe per
 * element and then the label stored by the last left click. The mouse handlers find the element
 * under a point with GetRectDraw, and DoRightRest acts on the target that SetRightRest stored.
 * InitDrawInfo must run before any other call, because every other method reads the fields it
 * sets.
 */
using Com.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

namespace Com.DrawUI
{
    /// <summary>
    /// Holds the loaded diagram and the click state between paints; one instance serves one drawing
    /// surface.
    /// </summary>
    public class DrawOperater
    {
        #region 变量属性
        /// <summary>
        /// Its pixel size is the reference space for every configured Rect and font size, so all
        /// element coordinates are in background-image pixels.
        /// </summary>
        private Icon backgroudimg;//界面背景图片
        /// <summary>
        /// Sorted by DeviceCode descending in InitDrawInfo, which sets the paint order; GetRectDraw
        /// searches the same list in ascending order instead.
        /// </summary>
        private List<GraphicsInfo> ghInfos = null;
        /// <summary>
        /// An empty value hides the label; DoMouseLeftClick overwrites it on every left click, so
        /// clicking empty space or a button clears it.
        /// </summary>
        private string show_msg = string.Empty;//鼠标左键点击后显示的标签信息
        /// <summary>
        /// Set only by a successful SetRightRest; a right click that misses every reset-capable
        /// element leaves the previous value in place.
        /// </summary>
        private RightReset reset = null;//绘图右键复位对象
        private DrawTool drawTool = null;//绘图工具
        /// <summary>
        /// Supplies dynamic values, PLC data and order text, and receives button, PLC write and
        /// reset requests.
        /// </summary>
        private IDrawDescribeTool deservice = null;//实现界面动态值、静态值获取抽象接口
        /// <summary>
        /// 标签信息堆叠字体大小
        /// </summary>
        public float ClickShowLabelFontSize = 10F;

        /// <summary>
        /// Last left-click point in work-area coordinates; DrawInfo uses it as the anchor of the
        /// label.
        /// </summary>
        private Point LeftPoint = new Point(); 
        #endregion

        /// <summary>
        /// 调用端实现IDrawDescribeValue接口中的动态信息获取方法
        /// </summary>
        /// <param name="_deservice"></param>
        public DrawOperater(IDrawDescribeTool _deservice)
        {
            // Every later value lookup and device request goes through this object.
            this.deservice = _deservice;
        }

        #region 主要方法
        /// <summary>
        /// 初始化绘画信息
        /// </summary>
        /// <param name="backgroundImgPth">绘画界面背景图片相对于bin文件夹的相对路径</param>
        /// <param name="configDrawBusPath">绘画信息配置文件相对于bin文件夹的相对路径</param>
        public void InitDrawInfo(string backgroundImgPth, string configDrawBusPath)
        {
            // Any failure is logged and swallowed, so fields set before the failure keep their
            // values and later fields stay null.
            try
            {
                //背景图片路径和绘画信息配置文件路径必须以反正杠\开头，如"\Image\background_wsb.png"
                //当前执行路径+backgroundImgPth、configDrawBusPath，拼接路径
                this.backgroudimg = CommonHelper.GetIcon(backgroundImgPth);
                this.drawTool = new DrawTool();//初始化工具                
                this.drawTool.BackImgWidth = this.backgroudimg.Width;
                this.drawTool.BackImgHeight = this.backgroudimg.Height;

                // Sorting here fixes the draw order: devices with a higher DeviceCode are painted
                // first, so lower codes paint over them where elements overlap.
                this.ghInfos = XmlHelper.GetXmlBusInfos<GraphicsInfo>(configDrawBusPath).OrderByDescending(x => x.DeviceCode).ToList();

                foreach (GraphicsInfo g in ghInfos)
                {                    
                    foreach (DrawInfo draw in g.DrawInfos)
                    {
                        // Only the device's describes whose DescribeTypeInt matches the element's
                        // are kept; an element that matches none gets an empty list and is never
                        // drawn by DoDraw.
                        draw.Describes = g.DrawDescribes.Where(x => x.DescribeTypeInt == draw.DescribeTypeInt).Select(x=> CommonHelper.Clone(x)).ToList();
                        //由于绘画显示元素信息对于同一类设备的所有实例公用，故在所有设备的字段信息加载完之后，再获取相应的字段信息
                        //获取点击标签信息上显示的内容对象信息,辅件为同一类设备的所有实例公用
                        draw.ClickLabelInfos = g.ClickLabelInfos.Where(x => x.ClickLabelTypeInt == draw.ClickLabelTypeInt).Select(x=>CommonHelper.Clone(x)).ToList();
                        // Back reference used by GetClickLabelText for the device's Number,
                        // DeviceCode and ClickLabelInfos.
                        draw.Graphics = g;
                    }
                    // After distribution the device-level lists are emptied but not set to null,
                    // so only the per-element lists hold describes and click-label entries from
                    // here on.
                    g.DrawDescribes.Clear();
                    g.ClickLabelInfos.Clear();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("DrawUI.DrawOperater.InitDrawInfo()，初始化绘画配置信息异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 动态界面绘制接口，根据绘画界面工作区宽、高绘制动态界面，周期性执行
        /// </summary>
        /// <param name="g"></param>
        /// <param name="workWidth"></param>
        /// <param name="workHeight"></param>
        public void DoDraw(Graphics g,int workWidth,int workHeight)
        {            
          // One exception ends the rest of the frame, including the click label, and is only
          // logged.
          try
            {                
                // The background is stretched over the whole work area; GetDrawRect applies the
                // same width and height ratios to element rectangles so they stay aligned with it.
                g.DrawIcon(backgroudimg, new Rectangle(0,0,workWidth,workHeight));
                // Within each device, elements are drawn in ascending DescribeTypeInt order.
                foreach (GraphicsInfo graphics in ghInfos)
                {                                    
                    //绘制界面上动态、静态信息
                    foreach (DrawInfo draw in graphics.DrawInfos.OrderBy(x=>x.DescribeTypeInt))
                    {
                        // Every describe is refreshed before one is chosen; for dynamic ones the
                        // service returns the value and sets IsShow through the ref argument, and
                        // these flags also drive the left-click hit test.
                        foreach (DrawDescribe des in draw.Describes)
                        {                            
                            //获取动态值，并将原来的动态值更新到列表内存对象中
                            if (des.ValueWay == GetValueWay.Dynamic)
                            {                                
                                //设备代码，字段代码
                                des.DescribeVaule = deservice.GetDescribeVaule(graphics.DeviceCode, des.DescribeCode,ref des.IsShow);
                            }
                            else
                            {                              
                                // Static describes get an empty string in place of null, so the
                                // ToString calls in the draw cases have a value, and they are
                                // always visible.
                                des.DescribeVaule = des.DescribeVaule == null ? "" : des.DescribeVaule;
                                des.IsShow = true;
                            }                  
                        }
                        //状态、静态 组合显示信息一起绘制
                        if (draw.Describes.Where(x => x.IsShow).Any())
                        {
                            // Only one describe is drawn per element: the visible one with the
                            // lowest Priority, ties kept in list order. For example, with priority
                            // 1 hidden and priority 2 visible, priority 2 is drawn.
                            var drawde = draw.Describes.Where(x => x.IsShow).OrderBy(x => x.Priority).First();
                            // Converts the element's background-image rectangle to work-area
                            // coordinates for the current size.
                            var rect = this.drawTool.GetDrawRect(draw.Rect, workWidth,workHeight);
                            // A copy of the device font is scaled; the copy is disposed at once
                            // and the scaled font after the switch.
                            var basefont = new Font(graphics.Font.Name, graphics.Font.Size, graphics.Font.Style);
                            var font = this.drawTool.GetDrawFont(basefont, workWidth,workHeight);
                            basefont.Dispose();
                            float percentage = 0;
                            Pen pen;
                            SizeF sizef;
                            Rectangle recticon;
                            switch (drawde.Type)
                            {
                                //填充矩形
                                case DrawType.RectangleFill:
                                    g.FillRectangle(new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y, rect.Width, rect.Height);
                                    g.DrawRectangle(new Pen(Color.White, 1), rect.X, rect.Y, rect.Width, rect.Height);
                                    break;
                                case DrawType.CircleFill:
                                    // The larger side becomes the circle's diameter, so a 20x12
                                    // rect yields a 20-pixel circle that extends below the rect.
                                    percentage = rect.Width > rect.Height ? rect.Width : rect.Height;//取大者作为外切正方形的边长，绘制内切圆
                                    g.FillEllipse(new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y, percentage, percentage);
                                    break;
                                case DrawType.RectangleRate:
                                    if (drawde.DescribeVaule is int)
                                    {
                                        // The fill grows upward from the bottom by value over
                                        // MaxVaule: value 30 with MaxVaule 120 gives 0.25, so the
                                        // bar starts at Y + 0.75*Height and is 0.25*Height tall. A
                                        // value that is not an int draws nothing.
                                        percentage = (float)(Convert.ToDouble(drawde.DescribeVaule) / drawde.MaxVaule);
                                        g.FillRectangle(new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y + rect.Height * (1.0f - percentage), rect.Width, rect.Height * percentage);
                                        g.DrawString(drawde.DescribeVaule.ToString(), font, new SolidBrush(Color.Black), rect.X, rect.Y + 2);
                                    }
                                    break;
                                case DrawType.Image:
                                    // Each float edge is rounded up to a whole pixel because
                                    // DrawIcon takes an integer Rectangle.
                                    g.DrawIcon(drawde.Img, new Rectangle { X = (int)Math.Ceiling(rect.X), Y = (int)Math.Ceiling(rect.Y), Width = (int)Math.Ceiling(rect.Width), Height = (int)Math.Ceiling(rect.Height) });
                                    break;
                                case DrawType.Rectangle:
                                    g.DrawRectangle(new Pen(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y, rect.Width, rect.Height);
                                    break;
                                case DrawType.Circle:
                                    g.DrawEllipse(new Pen(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y, rect.Width, rect.Height);
                                    break;
                                case DrawType.RectangleText:
                                    g.DrawRectangle(new Pen(Color.White), rect.X, rect.Y, rect.Width, rect.Height);
                                    g.FillRectangle(new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y, rect.Width, rect.Height);
                                    // The describe's Name is written just below the box in the
                                    // same color as the fill.
                                    g.DrawString(drawde.Name, font, new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y + rect.Height + 2);
                                    break;
                                case DrawType.CircleText:
                                    percentage = rect.Width > rect.Height ? rect.Width : rect.Height;
                                    g.FillEllipse(new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y, percentage, percentage);
                                    // The element's ShowName, not the describe's, is written 2
                                    // pixels below the circle.
                                    g.DrawString(draw.ShowName, font, new SolidBrush(Color.Black), rect.X, rect.Y + percentage + 2);
                                    break;
                                case DrawType.CircleRightText:
                                    percentage = rect.Width > rect.Height ? rect.Width : rect.Height;
                                    g.FillEllipse(new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y, percentage, percentage);
                                    // Same circle as CircleText, but the name sits to the right of
                                    // it, 5 pixels below its top.
                                    g.DrawString(draw.ShowName, font, new SolidBrush(Color.Black), rect.X + percentage + 2, rect.Y+5);
                                    break;
                                case DrawType.LabelText:
                                    g.DrawRectangle(new Pen(Color.White), rect.X, rect.Y, rect.Width, rect.Height);
                                    g.FillRectangle(new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y, rect.Width, rect.Height);
                                    // The current value is written inside the box at a 2,1 offset.
                                    g.DrawString(drawde.DescribeVaule.ToString(), font, new SolidBrush(Color.Black), rect.X + 2, rect.Y + 1);
                                    break;
                                case DrawType.Text:
                                    if (drawde.DescribeVaule is int)
                                    {
                                        SizeF size = this.drawTool.GetTextSize(g, font, drawde.DescribeVaule.ToString());
                                        var ivalue = (int)drawde.DescribeVaule;
                                        if (ivalue >= 10 && size.Width > rect.Width)
                                        {
                                            int x = ivalue / 10;
                                            int y = ivalue % 10;
                                            g.DrawString(x.ToString(), font, new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y);
                                            g.DrawString(y.ToString(), font, new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y + 10);
                                        }
                                        else
                                            g.DrawString(drawde.DescribeVaule.ToString(), font, new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y + 1);
                                    }
                                    else
                                        g.DrawString(drawde.DescribeVaule.ToString(), font, new SolidBrush(Color.FromName(drawde.DrawTypeVaule)), rect.X, rect.Y);
                                    // A non-int value is written with no width check.
                                    break;
                                case DrawType.Button:
                                    pen = new Pen(Brushes.WhiteSmoke, 1);
                                    sizef = g.MeasureString(drawde.Name, font);
                                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                                    // The icon is inset by half the text height on the left and
                                    // right and shortened by a full text height, leaving room for
                                    // the centered name below. For example, a 60x50 rect with text
                                    // height 12 gives an icon 48 wide and 38 tall, and the name at
                                    // Y+40.
                                    recticon = new Rectangle
                                    {
                                        X = (int)Math.Ceiling(rect.X + sizef.Height / 2),
                                        Y = (int)Math.Ceiling(rect.Y + 2),
                                        Width = (int)Math.Ceiling(rect.Width - sizef.Height),
                                        Height = (int)Math.Ceiling(rect.Height - sizef.Height)
                                    };
                                    g.DrawIcon(drawde.Img, recticon);
                                    g.DrawString(drawde.Name, font, Brushes.BlueViolet, rect.X + (rect.Width - sizef.Width) / 2, rect.Y + recticon.Height + 2);
                                    break;
                                default:
                                    break;
                            }
                            // Disposed per element because a new scaled font is created for each
                            // drawn element.
                            font.Dispose();
                        }
                    }
                }         
              //绘制点击标签信息
                this.DrawInfo(g, workWidth, workHeight);
            }
            catch (Exception ex)
            {
                // The click label is drawn after all elements so it stays on top of them.
                LogHelper.Error("绘制界面异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 左键单击标签堆叠信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="workWidth"></param>
        /// <param name="workHeight"></param>
        private void DrawInfo(Graphics g, int workWidth, int workHeight)
        {
            // Draws the left-click label, using a font scaled by the same rule as element fonts.
            try
            {
                //标题字体应该与标签字体保持一致 
                var basefont = new Font("宋体",ClickShowLabelFontSize);
                var fonttitle = this.drawTool.GetDrawFont(basefont,workWidth,workHeight);
                basefont.Dispose();
                var bgbrush = new SolidBrush(Color.White);
                if (!string.IsNullOrEmpty(show_msg))
                {                                        
                    // The rectangle is sized to the text and placed below the click point, shifted
                    // left if it would pass the right edge.
                    RectangleF rect1 = drawTool.GetLabelLocation(g, LeftPoint, fonttitle, show_msg ,workWidth,workHeight);
                    using (var borderpen = new Pen(Brushes.YellowGreen, 2))
                    {
                        using (var brush = new SolidBrush(Color.Black))
                        {
                            // The white fill is drawn after the border, so it covers the inner
                            // half of the 2-pixel border.
                            g.DrawRectangle(borderpen, rect1.X, rect1.Y, rect1.Width, rect1.Height);
                            g.FillRectangle(bgbrush, rect1.X, rect1.Y, rect1.Width, rect1.Height);
                            g.DrawString(show_msg, fonttitle, brush, rect1.X, rect1.Y);
                        }
                    }
                }
                // The font and background brush are created even when no label is shown, so they
                // are disposed here in both cases.
                fonttitle.Dispose();
                bgbrush.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.Error("绘制点击标签信息异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 鼠标双击操作数处理
        /// </summary>
        /// <param name="point">鼠标双击点</param>
        /// <param name="workWidth">绘画工作区宽度</param>
        /// <param name="workHeight">绘画工作区高度</param>
        public void DoMouseDoubleClick(Point point, int workWidth, int workHeight)
        {
            try
            {
                // This predicate accepts every element, so the first element under the point is
                // taken even if it has no Click, and the next check drops it.
                DrawInfo draw = GetRectDraw(point, workWidth, workHeight, x => true);
                if (draw != null && draw.Click != null)
                {
                    // Toggles one PLC word. It reads the array through ShowItemName, and if the
                    // word at Click.Index is 0 it writes Click.Vaule, otherwise Click.ResetValue:
                    // with Vaule 1 and ResetValue 0, 0 becomes 1 and 1 becomes 0.
                    int[] plcdata = this.deservice.GetPlcData(draw.Click.PlcIndex, draw.Click.ShowItemName);
                    plcdata[draw.Click.Index] = plcdata[draw.Click.Index] == 0 ? draw.Click.Vaule : draw.Click.ResetValue;

                    // Only the single new value is sent, addressed by ItemName.
                    this.deservice.OtherDeviceOperate(draw.Click.PlcIndex, draw.Click.ItemName, new int[] { plcdata[draw.Click.Index] });
                }
            }
            catch (Exception ex)
            {
                // An index outside the returned array also ends here, so nothing is written.
                LogHelper.Error("绘制界面，鼠标双击操作异常，" + ex.Message);
            }
        }
      

        /// <summary>
        /// 鼠标左键单击处理
        /// </summary>
        /// <param name="point">鼠标左键点击点</param>
        /// <param name="workWidth">绘画工作区宽度</param>
        /// <param name="workHeight">绘画工作区高度</param>
        public void DoMouseLeftClick(Point point, int workWidth,int workHeight)
        {            
            try
            {                              
                // Stored before the hit test so the label appears at this click even on the next
                // paint.
                this.LeftPoint = point;     //用来记录Label点击位置
                string msg = string.Empty;
                // Because && binds tighter than ||, an element matches if it shows its name and
                // has a visible describe, or if it has any visible Button describe. The IsShow
                // flags come from the last DoDraw.
                DrawInfo draw = GetRectDraw(point, workWidth, workHeight, x => x.IsNoShowName == false && x.Describes.Where(d => d.IsShow).Any() || x.Describes.Where(d => d.Type == DrawType.Button && d.IsShow).Any());
                if (draw != null)
                {
                    //点击的矩形有标签显示的信息
                    if (!draw.IsNoShowName)
                    {
                        // Elements that show their name produce the label text; the others matched
                        // only through the button clause.
                        msg = this.GetClickLabelText(draw);                                            
                    }
                    else //按钮
                    {
                        // The same lowest-Priority visible describe that DoDraw draws is the
                        // button, and its Name identifies the click to the service.
                        DrawDescribe buttondes = draw.Describes.Where(x => x.IsShow).OrderBy(x => x.Priority).First();
                        deservice.DoButtonClick(buttondes.Name);//对按键选择事件                       
                    }                    
                }
                // Cleared to empty when nothing was hit or a button was pressed, which hides the
                // label on the next paint.
                this.show_msg = msg;
            }
            catch (Exception ex)
            {
                LogHelper.Error("绘制界面，鼠标左键单击处理异常，" + ex.Message);
            }
        }
             
        /// <summary>
        /// 鼠标右键点击位置符合中右键复位条件，设置右键复位信息
        /// </summary>
        /// <param name="point">鼠标点击的点</param>
        /// <param name="workWidth">绘画工作区宽度</param>
        /// <param name="workHeight">绘画工作区高度</param>
        /// <returns></returns>
        public bool SetRightRest(Point point, int workWidth, int workHeight)
        {
            try
            {
                bool flag = false;
                // Only elements with a Reset object can be hit. GetRectDraw also stamps the device
                // code on the element, which is copied onto the stored reset.
                DrawInfo draw = GetRectDraw(point, workWidth, workHeight, x => x.Reset != null);                                
                if (draw != null)
                {
                    this.reset = draw.Reset;
                    this.reset.DeviceCode = draw.DeviceCode;
                    flag = true;
                }
              
                // True tells the caller a reset target is now stored; false means a miss or an
                // error.
                return flag;
            }
            catch (Exception ex)
            {
                LogHelper.Error("绘制界面，设置鼠标右键单击复位信息异常，" + ex.Message);
                return false;
            }
        }

        public void DoRightRest()
        {
            try
            {
                // A reset without a device code is refused and logged rather than passed to the
                // service.
                if (string.IsNullOrEmpty(this.reset.DeviceCode))
                {
                    LogHelper.Error("复位操作失败，设备代码的值为空");
                    return;
                }
                //查找右键复位的设备，调用设备类中的复位方法
                this.deservice.DoReset(this.reset.DeviceCode);
            }
            catch (Exception ex)
            {
                LogHelper.Error("绘制界面，复位操作异常，" + ex.Message);
            }
        }       
          
        /// <summary>
        /// 获取Left单击后，堆叠显示的标签集合信息，以竖线|分割，
        /// </summary>
        /// <param name="draw">点击位置所属的矩形信息</param>
        /// <returns></returns>
        private string GetClickLabelText(DrawInfo draw)
        {
            // Builds the label as lines separated by \r\n: name, number, one line per click-label
            // entry, then a status line.
            StringBuilder sb = new StringBuilder();
            string text = string.Empty;
            sb.Append(string.Format("名称：{0}\r\n", draw.ShowName));
            sb.Append(string.Format("编号：{0}\r\n", draw.Graphics.Number));
            //动态获取的值
            if (draw.Graphics.ClickLabelInfos != null && draw.ClickLabelInfos.Count > 0)
            {
                foreach (ClickLabelInfo clickLabelInfo in draw.ClickLabelInfos)
                {
                    if (clickLabelInfo.Type == LabelType.Filed)
                    {
                        // Filed entries insert a device field value into Templte at {0}, and
                        // TaskInfo entries insert order text from GetOrderInfo.
                        text = string.Format("{0}\r\n", string.Format(clickLabelInfo.Templte, this.deservice.GetDescribeVaule(draw.Graphics.DeviceCode, clickLabelInfo.DescribeCode)));
                    }
                    else if (clickLabelInfo.Type == LabelType.TaskInfo)
                    {
                        text = string.Format("{0}\r\n", string.Format(clickLabelInfo.Templte, this.deservice.GetOrderInfo(draw.Graphics.DeviceCode, clickLabelInfo.DescribeCode)));
                    }
                    sb.Append(text);
                }
            }
          
            text = "状态：";
            List<DrawDescribe> statusDescribes = null;
            // Names of visible dynamic describes are listed if there are any; otherwise the
            // visible static ones are used. Each name is followed by "|", so A and B give "A|B|"
            // after the prefix.
            if (draw.Describes.Where(x => x.IsShow && x.ValueWay == GetValueWay.Dynamic).Any())
            {
                statusDescribes = draw.Describes.Where(x => x.IsShow && x.ValueWay == GetValueWay.Dynamic).ToList();
            }
            else
            {
                statusDescribes = draw.Describes.Where(x => x.IsShow && x.ValueWay == GetValueWay.Static).ToList();
            }                        
            foreach (var des in statusDescribes.Where(x => !string.IsNullOrEmpty(x.Name)))
            {
                text = text + des.Name + "|";
            }           
            sb.Append(string.Format("{0}\r\n", text));          
            return sb.ToString();
        }
        
        /// <summary>
        /// 根据绘画界面工作区宽、高，获取位于界面指定区域上的绘图信息
        /// </summary>
        /// <param name="point">绘画界面工作区基准点</param>
        /// <param name="workWidth">绘画界面工作区宽</param>
        /// <param name="workHeight">绘画界面工作区高</param>
        /// <param name="where">查找符合条件的矩形</param>
        /// <returns>绘画对象</returns>
        private DrawInfo GetRectDraw(Point point, int workWidth, int workHeight, System.Linq.Expressions.Expression<Func<DrawInfo,bool>> where)
        {
            // Returns the first element, in ascending DeviceCode order, that matches the predicate
            // and contains the point, or null if none does.
            DrawInfo drawInfo = null;
            bool flag = false;            
            foreach (var ghinfo in ghInfos.OrderBy(x=>x.DeviceCode))//指定的点在矩形内
            {
                   foreach (var draw in ghinfo.DrawInfos.Where(where.Compile()))
                   {                                                           
                       RectangleF rect = drawTool.GetDrawRect(draw.Rect, workWidth, workHeight);
                       // The scaled rect is tested with inclusive edges, so a point on a shared
                       // border goes to the element found first.
                       if (drawTool.PointInRect(point, rect))
                       {
                           drawInfo = draw;
                           // Stamps the owning device's code on the element so callers such as
                           // SetRightRest can read it.
                           drawInfo.DeviceCode = ghinfo.DeviceCode;
                           flag = true;
                       }
                       if (flag)
                           break;
                   }                                                        
                   if (flag)
                       break;
            }            
            return drawInfo;
        }    
        #endregion
    }
}
