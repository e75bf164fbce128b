/*
 * Callback contract the host implements: DrawOperater reads display values, PLC data and order
 * text through it and sends button presses, PLC writes and resets back.
 */
namespace Com.DrawUI
{
    /// <summary>
    /// 接口中方法的实现依赖于Business中工具方法，
    /// </summary>
    public interface IDrawDescribeTool
    {
        void DoButtonClick(string name);       

        /// <summary>
        /// The ref flag lets the implementation hide a dynamic describe for this frame.
        /// </summary>
        object GetDescribeVaule(string devicecode, string filedcode,ref bool isShow);

        object GetDescribeVaule(string devicecode, string filedcode);     

        string GetOrderInfo(string devicecode,string filedcode);       

        int[] GetPlcData(int plcindex, string itemName);        

        void OtherDeviceOperate(int plcindex, string itemName, int[] data);        
    
        void DoReset(string deviceCode);       
    }   
}
