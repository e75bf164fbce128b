/*
 * Answers the drawing code's queries and writes each call as a text line into Calls, except the
 * show query, which only counts into Reads so that repaints can be counted without filling Calls.
 * That query shows a describe when "device.field" is in Shown. Value reads always return 1, order
 * info returns "T1", and GetPlcData returns the PlcData array.
 */
using System.Collections.Generic;

namespace Com.DrawUI.Tests
{
    /// <summary>
    /// The caller's side of IDrawDescribeTool for the tests: shows the describes listed in Shown
    /// and records every call it gets.
    /// </summary>
    public class RecordingTool : IDrawDescribeTool
    {
        public HashSet<string> Shown = new HashSet<string>();
        /// <summary>
        /// Holds two zeros until a test replaces it, so element 1 reads 0.
        /// </summary>
        public int[] PlcData = new int[2];
        public List<string> Calls = new List<string>();
        public int Reads;

        public void DoButtonClick(string name) { Calls.Add("DoButtonClick " + name); }

        public object GetDescribeVaule(string devicecode, string filedcode, ref bool isShow)
        {
            Reads++;
            isShow = Shown.Contains(devicecode + "." + filedcode);
            // The value is 1 whatever is shown; only isShow changes.
            return 1;
        }

        public object GetDescribeVaule(string devicecode, string filedcode)
        {
            Calls.Add("GetDescribeVaule " + devicecode + "." + filedcode);
            return 1;
        }

        public string GetOrderInfo(string devicecode, string filedcode)
        {
            Calls.Add("GetOrderInfo " + devicecode + "." + filedcode);
            return "T1";
        }

        public int[] GetPlcData(int plcindex, string itemName)
        {
            Calls.Add("GetPlcData " + plcindex + " " + itemName);
            return PlcData;
        }

        public void OtherDeviceOperate(int plcindex, string itemName, int[] data)
        {
            Calls.Add("OtherDeviceOperate " + plcindex + " " + itemName + " " + string.Join(",", data));
        }

        public void DoReset(string deviceCode) { Calls.Add("DoReset " + deviceCode); }
    }
}
