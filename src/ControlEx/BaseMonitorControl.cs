using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Com.ControlEx
{
    /// <summary>
    /// Double-buffered base of the monitor screens: every paint and resize goes to OnRefresh, and
    /// StartDrawThread asks for a repaint at a fixed period until the control is disposed.
    /// </summary>
    public class BaseMonitorControl : UserControl
    {
        /// <summary>
        /// 刷新周期，毫秒
        /// </summary>
        private const int RefreshPeriod = 500;

        public BaseMonitorControl()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 绘画工作区宽
        /// </summary>
        public int WorkWidth { get { return this.ClientSize.Width; } }

        /// <summary>
        /// 绘画工作区高
        /// </summary>
        public int WorkHeight { get { return this.ClientSize.Height; } }

        protected virtual void OnRefresh(Graphics g)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.OnRefresh(e.Graphics);
        }

        /// <summary>
        /// May run before the window handle exists; periods without a handle are skipped.
        /// </summary>
        protected void StartDrawThread()
        {
            Thread thread = new Thread(() =>
            {
                while (!this.IsDisposed)
                {
                    Thread.Sleep(RefreshPeriod);
                    try
                    {
                        if (this.IsHandleCreated)
                        {
                            this.BeginInvoke(new Action(this.Invalidate));
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // The handle went away between the check and the call.
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
