using Com.Common;
using System;

namespace Com.DrawUI
{ 
    /// <summary>
    /// Command sent on double-click; every property is filled from XML.
    /// </summary>
    public class DoubleClick
    {
        [XmlFiledAttribute]
        public int PlcIndex { get; set; }
        [XmlFiledAttribute]
        public string ShowItemName { get; set; }
        [XmlFiledAttribute]
        public string ItemName { get; set; }
        /// <summary>
        /// Written when the value at Index is 0; otherwise ResetValue is written.
        /// </summary>
        [XmlFiledAttribute]
        public int Vaule { get; set; }
        [XmlFiledAttribute]
        public int Index { get; set; }
        [XmlFiledAttribute]
        public int ResetValue { get; set; }
    }
}
