/*
 * Builds objects from an XML file by reflection. GetXmlBusInfos loads the root and hands each
 * child element to ReadObj, which creates the target type with its parameterless constructor and
 * fills only the public properties marked with one of the three Xml attributes. A property with
 * XmlFiled is converted from attribute text, one with XmlObjFiled recurses into its child element,
 * and one with XmlListFiled recurses into each element under its child; unmarked properties keep
 * their constructor values.
 */
using Com.Common.DataConvert;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Com.Common
{
    /// <summary>
    /// 按属性上的Xml特性读取配置文件
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// Reads each child element of the root of the file at the bin folder + path as one T.
        /// </summary>
        public static List<T> GetXmlBusInfos<T>(string path)
        {
            XElement root = XElement.Load(CommonHelper.GetFullPath(path));
            // Every child of the root becomes one T, whatever its element name.
            return root.Elements().Select(x => (T)ReadObj(x, typeof(T))).ToList();
        }

        private static object ReadObj(XElement element, Type type)
        {
            object obj = Activator.CreateInstance(type);
            foreach (PropertyInfo p in type.GetProperties())
            {
                if (p.IsDefined(typeof(XmlFiledAttribute), true))
                {
                    XAttribute attr = element.Attribute(p.Name);
                    // A missing attribute leaves the constructor's value; text that does not
                    // convert throws out of GetXmlBusInfos.
                    if (attr != null)
                    {
                        p.SetValue(obj, ConvertHelper.ConvertTo(attr.Value, p.PropertyType), null);
                    }
                }
                else if (p.IsDefined(typeof(XmlObjFiledAttribute), true))
                {
                    XElement child = element.Element(p.Name);
                    if (child != null)
                    {
                        p.SetValue(obj, ReadObj(child, p.PropertyType), null);
                    }
                }
                else if (p.IsDefined(typeof(XmlListFiledAttribute), true))
                {
                    // The list is set even when its element is absent, so the property ends up
                    // empty rather than null.
                    IList list = (IList)Activator.CreateInstance(p.PropertyType);
                    XElement child = element.Element(p.Name);
                    if (child != null)
                    {
                        foreach (XElement item in child.Elements())
                        {
                            list.Add(ReadObj(item, p.PropertyType.GetGenericArguments()[0]));
                        }
                    }
                    p.SetValue(obj, list, null);
                }
            }
            return obj;
        }
    }
}
