using System;
using System.Windows.Forms;

namespace Com.DrawUI.Example
{
    static class Program
    {
        /// <summary>
        /// Opens a window with MonitorControl on the shipped default layout.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "Com.DrawUI example", ClientSize = new System.Drawing.Size(600, 360) };
            form.Controls.Add(new MonitorControl(new DemoDrawDescribeTool()) { Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
