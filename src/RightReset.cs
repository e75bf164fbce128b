/*
 * Holds the PLC index, item name and value for a right-click reset, with DeviceCode the only
 * untagged field.
 */
namespace Com.DrawUI
{
    public class RightReset
    {
        public string DeviceCode { get; set; }
        /// <summary>
        /// 必选
        /// </summary>
        [Com.Common.XmlFiledAttribute]
        public int PlcIndex { get; set; }
        /// <summary>
        /// 必选,设备名称
        /// </summary>
        [Com.Common.XmlFiledAttribute]
        public string ItemName { get; set; }
        [Com.Common.XmlFiledAttribute]
        public string Value { get; set; }
    }
}
