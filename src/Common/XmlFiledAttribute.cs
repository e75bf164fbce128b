using System;

namespace Com.Common
{
    /// <summary>
    /// Marks a property that XmlHelper reads from the XML attribute of the same name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XmlFiledAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property that XmlHelper reads from the child element of the same name; null when
    /// the element is absent.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XmlObjFiledAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a List property that XmlHelper fills from the child elements of the element of the
    /// same name; empty when that element is absent.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XmlListFiledAttribute : Attribute
    {
    }
}
