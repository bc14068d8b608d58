using System.Xml.Linq;

namespace MeridianConfigurator
{
    public static class XElementExtender
    {
        /// <summary>
        /// The attribute's value, or an empty string when the element has no such attribute.
        /// </summary>
        public static string GetAttribute(this XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? "" : attribute.Value;
        }

        public static void SetAttribute(this XElement element, string name, string value)
        {
            element.SetAttributeValue(name, value);
        }
    }
}
