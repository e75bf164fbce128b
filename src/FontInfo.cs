/*
 * Maps a font name, size and style text to GDI+ values, with Style turning the text into one
 * FontStyle.
 */
using Com.Common;
using System;
using System.Drawing;

namespace Com.DrawUI
{
    public class FontInfo
    {
        [Com.Common.XmlFiledAttribute]
        public string Name { get; set; }
        [Com.Common.XmlFiledAttribute]
        public float Size { get; set; }
        [Com.Common.XmlFiledAttribute]
        public string StyleStr { get; set; }
        public FontStyle Style
        {
            get
            {
                FontStyle stype = FontStyle.Regular;
                if (string.IsNullOrEmpty(StyleStr)) return stype;
                // Matching ignores case, so "BOLD" gives Bold; null, empty or unrecognised text
                // such as "bold,italic" gives Regular, so at most one style is ever selected.
                switch (StyleStr.ToLower())
                {
                    case "bold":
                        stype = FontStyle.Bold;
                        break;
                    case "italic":
                        stype = FontStyle.Italic;
                        break;
                    case "underline":
                        stype = FontStyle.Underline;
                        break;
                    case "strikeout":
                        stype = FontStyle.Strikeout;
                        break;
                }
                return stype;
            }
        }
    }
}
