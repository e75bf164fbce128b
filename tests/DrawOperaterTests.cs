/*
 * Runs DrawOperater and MonitorControl against a small layout and a plain grey background image
 * that each test writes to the bin folder, with RecordingTool answering their queries and
 * recording each call. Draw renders a fresh 200 x 100 frame, twice the image size, so every layout
 * coordinate doubles; the tests then sample pixels to see which describe color won. Tests control
 * what is shown through tool.Shown and tool.PlcData and compare tool.Calls with the calls each
 * click should cause.
 */
using Com.Common;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Com.DrawUI.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test rewrites the files and starts with
    /// an empty tool and a freshly loaded operater.
    /// </summary>
    public class DrawOperaterTests
    {
        // Image 100 x 50, drawn at 200 x 100: the device covers 20..60 on both axes, the button 120..160.
        private const string Layout =
            "<GraphicsInfos><GraphicsInfo DeviceCode=\"P01\" Number=\"7\"><Font Name=\"Arial\" Size=\"8.5\" StyleStr=\"bold\"/><DrawInfos>" +
            "<DrawInfo Left=\"10\" Top=\"10\" Width=\"20\" Height=\"20\" ShowName=\"Pump\" DescribeTypeInt=\"1\" ClickLabelTypeInt=\"1\">" +
            "<Click PlcIndex=\"2\" ShowItemName=\"P01.run\" ItemName=\"P01.cmd\" Vaule=\"5\" Index=\"1\" ResetValue=\"9\"/><Reset PlcIndex=\"0\" ItemName=\"P01.fault\" Value=\"1\"/></DrawInfo>" +
            "<DrawInfo Left=\"60\" Top=\"10\" Width=\"20\" Height=\"20\" IsNoShowNameInt=\"1\" DescribeTypeInt=\"2\"/></DrawInfos><DrawDescribes>" +
            "<DrawDescribe DescribeCode=\"fault\" Name=\"fault\" DrawTypeInt=\"1\" DrawTypeVaule=\"Red\" Priority=\"0\" DescribeTypeInt=\"1\" GetValueWayInt=\"2\"/>" +
            "<DrawDescribe DescribeCode=\"run\" Name=\"running\" DrawTypeInt=\"1\" DrawTypeVaule=\"Lime\" Priority=\"1\" DescribeTypeInt=\"1\" GetValueWayInt=\"2\"/>" +
            "<DrawDescribe DescribeCode=\"stop\" Name=\"stopped\" DrawTypeInt=\"1\" DrawTypeVaule=\"Blue\" Priority=\"2\" DescribeTypeInt=\"1\" GetValueWayInt=\"1\" DescribeVaule=\"off\"/>" +
            "<DrawDescribe Name=\"Go\" DrawTypeInt=\"11\" DrawTypeVaule=\"t/bg.bmp\" DescribeTypeInt=\"2\" GetValueWayInt=\"1\"/></DrawDescribes><ClickLabelInfos>" +
            "<ClickLabelInfo Templte=\"run {0}\" DescribeCode=\"run\" ClickLabelTypeInt=\"1\" LabelTypeInt=\"0\"/>" +
            "<ClickLabelInfo Templte=\"task {0}\" DescribeCode=\"task\" ClickLabelTypeInt=\"1\" LabelTypeInt=\"1\"/></ClickLabelInfos></GraphicsInfo>" +
            "<GraphicsInfo DeviceCode=\"P09\"/></GraphicsInfos>";

        /// <summary>
        /// No describe uses this grey, so a pixel of this color means nothing was drawn there.
        /// </summary>
        private static readonly Color Background = Color.FromArgb(200, 200, 200);
        private readonly RecordingTool tool = new RecordingTool();
        private readonly DrawOperater operater;

        public DrawOperaterTests()
        {
            Directory.CreateDirectory(CommonHelper.GetFullPath("t"));
            using (Bitmap bg = new Bitmap(100, 50))
            {
                using (Graphics g = Graphics.FromImage(bg))
                {
                    g.Clear(Background);
                }
                bg.Save(CommonHelper.GetFullPath("t/bg.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
            }
            File.WriteAllText(CommonHelper.GetFullPath("t/layout.xml"), Layout);
            operater = new DrawOperater(tool);
            // The same bg.bmp also serves as the image of the Go describe, whose DrawTypeVaule
            // points at it.
            operater.InitDrawInfo("t/bg.bmp", "t/layout.xml");
        }

        /// <summary>
        /// Each call draws a new frame, so it reflects the current Shown set; for example, layout
        /// Left 10 Width 20 becomes 20..60 after the doubling.
        /// </summary>
        private Color Draw(int x, int y)
        {
            using (Bitmap bitmap = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    operater.DoDraw(g, 200, 100);
                }
                return bitmap.GetPixel(x, y);
            }
        }

        private static void AssertColor(Color expected, Color actual)
        {
            // Colors are compared as ARGB values because Color equality also compares whether a
            // color is named, and GetPixel returns unnamed colors.
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        [Fact]
        public void LayoutIsReadByTheXmlAttributes()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The German culture uses a comma as its decimal separator and would misread 8.5, so
            // this test passes only when the XML values are converted with the invariant culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var infos = XmlHelper.GetXmlBusInfos<GraphicsInfo>("t/layout.xml");
                Assert.Equal(new[] { "P01", "P09" }, infos.Select(x => x.DeviceCode));
                GraphicsInfo pump = infos[0];
                Assert.Equal(7, pump.Number);
                Assert.Equal(8.5f, pump.Font.Size);
                Assert.Equal(FontStyle.Bold, pump.Font.Style);
                DrawInfo device = pump.DrawInfos[0];
                Assert.Equal(new RectangleF(10, 10, 20, 20), device.Rect);
                Assert.Equal(5, device.Click.Vaule);
                Assert.Equal("P01.cmd", device.Click.ItemName);
                Assert.Equal("1", device.Reset.Value);
                Assert.Null(device.DeviceCode);
                DrawInfo button = pump.DrawInfos[1];
                Assert.True(button.IsNoShowName);
                // The button's element has no ClickLabelTypeInt attribute and no Click or Reset
                // child, so the property keeps 0 and both objects stay null.
                Assert.Equal(0, button.ClickLabelTypeInt);
                Assert.Null(button.Click);
                Assert.Null(button.Reset);
                Assert.Equal("off", pump.DrawDescribes[2].DescribeVaule);
                Assert.Null(pump.DrawDescribes[3].DescribeCode);
                Assert.Equal(LabelType.TaskInfo, pump.ClickLabelInfos[1].Type);
                // P09's element is empty: its object property stays null, while its list
                // properties are still created, only empty.
                Assert.Null(infos[1].Font);
                Assert.Empty(infos[1].DrawInfos);
                Assert.Empty(infos[1].ClickLabelInfos);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MissingFilesAreLogged()
        {
            // Neither file exists; loading is expected to log both failures and return without
            // throwing.
            new DrawOperater(tool).InitDrawInfo("t/none.bmp", "t/none.xml");
            string log = string.Concat(Directory.GetFiles(CommonHelper.GetFullPath("log")).Select(File.ReadAllText));
            Assert.Contains("GetIcon()，加载图片异常，t/none.bmp", log);
            Assert.Contains("InitDrawInfo()，初始化绘画配置信息异常", log);
        }

        [Fact]
        public void DrawShowsTheLowestPriorityOfTheShownDescribesScaled()
        {
            // (10,10) maps back to layout point (5,5), outside the device square, so the
            // background shows. With Shown empty the test expects Blue, the stop describe, which
            // is the only one with GetValueWayInt 1.
            AssertColor(Background, Draw(10, 10));
            AssertColor(Color.Blue, Draw(40, 40));
            tool.Shown.Add("P01.run");
            // Once run is shown it wins over stop, because its Priority 1 is lower than 2. (65,40)
            // lies between the device (20..60) and the button (120..160).
            AssertColor(Color.Lime, Draw(40, 40));
            AssertColor(Background, Draw(65, 40));
            tool.Shown.Add("P01.fault");
            // fault, with Priority 0, beats run; clearing Shown brings back stop.
            AssertColor(Color.Red, Draw(40, 40));
            tool.Shown.Clear();
            AssertColor(Color.Blue, Draw(40, 40));
        }

        [Fact]
        public void LeftClickShowsTheLabelOrCallsTheButton()
        {
            // The label's top left corner is 15 pixels below the click; its text is padded inside.
            AssertColor(Background, Draw(42, 75));
            // (40,40) hits the device, whose ClickLabelTypeInt 1 selects both label lines. The
            // LabelTypeInt 0 line is expected to read a value and the LabelTypeInt 1 line the
            // order info, each keyed P01 plus the line's DescribeCode.
            operater.DoMouseLeftClick(new Point(40, 40), 200, 100);
            Assert.Equal(new[] { "GetDescribeVaule P01.run", "GetOrderInfo P01.task" }, tool.Calls);
            // A click at (40,40) puts the label's corner at (40,55), so (42,75) falls inside its
            // white box.
            AssertColor(Color.White, Draw(42, 75));
            tool.Calls.Clear();
            // (140,40) hits the button, whose DescribeTypeInt is 2. The Go describe answers it,
            // and the call passes its Name; the label is expected to go away.
            operater.DoMouseLeftClick(new Point(140, 40), 200, 100);
            Assert.Equal(new[] { "DoButtonClick Go" }, tool.Calls);
            AssertColor(Background, Draw(42, 75));
        }

        [Fact]
        public void DoubleClickWritesVauleOrResetValue()
        {
            // Both double-clicks read ShowItemName on PlcIndex 2 and look at element Index 1. With
            // {0,0} that element is 0 and Vaule 5 is written to P01.cmd; with {0,3} it is 3 and
            // ResetValue 9 is written.
            operater.DoMouseDoubleClick(new Point(40, 40), 200, 100);
            tool.PlcData = new[] { 0, 3 };
            operater.DoMouseDoubleClick(new Point(40, 40), 200, 100);
            Assert.Equal(new[] { "GetPlcData 2 P01.run", "OtherDeviceOperate 2 P01.cmd 5", "GetPlcData 2 P01.run", "OtherDeviceOperate 2 P01.cmd 9" }, tool.Calls);
        }

        [Fact]
        public void RightClickResetsOnlyADeviceWithAReset()
        {
            // Only the device has a Reset child, so only it arms a reset, and DoRightRest passes
            // the GraphicsInfo's DeviceCode P01. (5,90) hits no DrawInfo.
            Assert.True(operater.SetRightRest(new Point(40, 40), 200, 100));
            operater.DoRightRest();
            Assert.Equal(new[] { "DoReset P01" }, tool.Calls);
            Assert.False(operater.SetRightRest(new Point(140, 40), 200, 100));
            Assert.False(operater.SetRightRest(new Point(5, 90), 200, 100));
        }

        [Fact]
        public void MonitorControlPaintsItsLayout()
        {
            tool.Shown.Add("P01.run");
            // ClientSize matches Draw's 200 x 100 frame, so the same pixels can be checked.
            using (MonitorControl control = new MonitorControl(tool, "t/bg.bmp", "t/layout.xml") { ClientSize = new Size(200, 100) })
            {
                using (Bitmap bitmap = new Bitmap(200, 100))
                {
                    control.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 100));
                    AssertColor(Color.Lime, bitmap.GetPixel(40, 40));
                    AssertColor(Background, bitmap.GetPixel(10, 10));
                }
            }
        }

        [Fact]
        public void MonitorControlRepaintsOnItsOwn()
        {
            using (Form form = new Form())
            {
                form.Controls.Add(new MonitorControl(tool, "t/bg.bmp", "t/layout.xml"));
                // Showing the form creates the handle that the repaint thread waits for; DoEvents
                // then runs the queued repaints.
                form.Show();
                Application.DoEvents();
                int reads = tool.Reads;
                // At BaseMonitorControl's 500 ms period, two seconds give about four frames. Six
                // reads at two per frame need only three, which leaves slack for timing.
                DateTime end = DateTime.Now.AddSeconds(2);
                while (DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                // Two dynamic describes are read on each frame.
                Assert.True(tool.Reads - reads >= 6, "reads " + (tool.Reads - reads));
            }
        }

        [Fact]
        public void DefaultConstructorLoadsTheShippedLayout()
        {
            // The constructor without paths is expected to load the default layout; with P02.fault
            // shown, (240,80) at 400 x 240 draws Red and (80,80) draws Gray.
            tool.Shown.Add("P02.fault");
            using (MonitorControl control = new MonitorControl(tool) { ClientSize = new Size(400, 240) })
            {
                using (Bitmap bitmap = new Bitmap(400, 240))
                {
                    control.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 240));
                    AssertColor(Color.Red, bitmap.GetPixel(240, 80));
                    AssertColor(Color.Gray, bitmap.GetPixel(80, 80));
                }
            }
        }
    }
}
