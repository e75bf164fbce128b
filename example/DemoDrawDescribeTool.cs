/*
 * Answers the drawing code's value queries from a fixed in-memory table keyed "device.field" and
 * prints button clicks, writes and resets to the console. Every read builds the key from the
 * device and field codes and goes through GetPlcData, so an unknown key reads as 0.
 * OtherDeviceOperate and DoReset change the table, and later reads see the change.
 */
using System;
using System.Collections.Generic;

namespace Com.DrawUI.Example
{
    /// <summary>
    /// Stand-in for the PLC: an in-memory table of item name (DeviceCode.DescribeCode) to int[],
    /// not a connection to any device.
    /// </summary>
    public class DemoDrawDescribeTool : IDrawDescribeTool
    {
        private readonly Dictionary<string, int[]> items = new Dictionary<string, int[]>
        {
            { "P01.running", new int[] { 1 } },
            { "P01.task", new int[] { 1001 } },
            { "P02.fault", new int[] { 1 } },
            { "P02.task", new int[] { 1002 } }
        };

        public void DoButtonClick(string name)
        {
            Console.WriteLine("DoButtonClick " + name);
        }

        public object GetDescribeVaule(string devicecode, string filedcode, ref bool isShow)
        {
            object value = GetDescribeVaule(devicecode, filedcode);
            // A describe shows when the first value is nonzero: P02.fault starts as {1}, so it
            // shows until DoReset("P02") replaces it with {0}.
            isShow = (int)value != 0;
            return value;
        }

        public object GetDescribeVaule(string devicecode, string filedcode)
        {
            return GetPlcData(0, devicecode + "." + filedcode)[0];
        }

        public string GetOrderInfo(string devicecode, string filedcode)
        {
            // Joins all of the item's values with commas: P01.task gives "1001", and a missing
            // item gives "0".
            return string.Join(",", GetPlcData(0, devicecode + "." + filedcode));
        }

        /// <summary>
        /// A missing item reads as one zero, enough for the layout's Index 0.
        /// </summary>
        public int[] GetPlcData(int plcindex, string itemName)
        {
            int[] data;
            // plcindex is not used, so every plc index reads the same table.
            return items.TryGetValue(itemName, out data) ? data : new int[1];
        }

        public void OtherDeviceOperate(int plcindex, string itemName, int[] data)
        {
            items[itemName] = data;
            Console.WriteLine("OtherDeviceOperate " + plcindex + " " + itemName + " " + string.Join(",", data));
        }

        public void DoReset(string deviceCode)
        {
            items[deviceCode + ".fault"] = new int[] { 0 };
            Console.WriteLine("DoReset " + deviceCode);
        }
    }
}
