/*
 * Hosts a drawing surface on BaseMonitorControl: each constructor builds the designer components,
 * then StartDraw creates a DrawOperater from the given tool, passes it the label font size, loads
 * the background image and draw configuration paths, and starts the draw thread. Repaints and
 * mouse clicks are then forwarded to that operator with the current work area size. A right click
 * opens the reset menu only when the operator accepts the point.
 */
using Com.Common;
using Com.ControlEx;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.DrawUI
{
    public partial class MonitorControl : BaseMonitorControl
    {
        private string _backImgPath = "pic/background.bmp";
        private string _drawConfigBusPath = "xml/drawconfig/DrawConfigBus.xml";
        /// <summary>
        /// Read once, in StartDraw during construction, so assigning it after the constructor
        /// returns does not reach the operator.
        /// </summary>
        public float ClickShowLabelFontSize = 10;
        public MonitorControl(IDrawDescribeTool tool)
        {
            InitializeComponent();
            this.StartDraw(tool);
        }

        public MonitorControl(IDrawDescribeTool tool,string backImgPath,string drawConfigBusPath)
        {
            InitializeComponent();
            // Both paths must be assigned before StartDraw, which reads them.
            this._backImgPath = backImgPath;
            _drawConfigBusPath = drawConfigBusPath;
            this.StartDraw(tool);
        }

        protected override void OnLoad(EventArgs e)
        {

        }
        protected override void OnRefresh(Graphics g)
        {
            // drawOperater is set before anything in StartDraw can fail, and each of its methods
            // logs its own errors, so after a logged load error this and the mouse handlers only log.
            this.drawOperater.DoDraw(g, this.WorkWidth, this.WorkHeight);
        }

        DrawOperater drawOperater = null;
        private void StartDraw(IDrawDescribeTool tool)
        {
            try
            {
                drawOperater = new DrawOperater(tool);
                drawOperater.ClickShowLabelFontSize = this.ClickShowLabelFontSize;
                drawOperater.InitDrawInfo(this._backImgPath, this._drawConfigBusPath);
                this.StartDrawThread();
            }
            catch(Exception ex)
            {
                LogHelper.Error("绘制界面加载异常，" + ex.Message);
            }
        }

        private void MonitorControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                drawOperater.DoMouseLeftClick(e.Location, this.WorkWidth, this.WorkHeight);
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (drawOperater.SetRightRest(e.Location, this.WorkWidth, this.WorkHeight))
                {
                    // Uses the screen cursor position because Show(int, int) takes screen
                    // coordinates, whereas e.Location is relative to this control.
                    System.Drawing.Point point = System.Windows.Forms.Control.MousePosition;
                    contextMenuStrip.Show(point.X, point.Y);
                }
            }
        }

        private void MonitorControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            drawOperater.DoMouseDoubleClick(e.Location, this.WorkWidth, this.WorkHeight);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            drawOperater.DoRightRest();
        }
    }
}
