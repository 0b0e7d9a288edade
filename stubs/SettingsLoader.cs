// Stands in for the MelbeTor library, which no registry serves: only the members that
// DalnoNia.Settings calls.
using System.Xml;

namespace MelbeTor
{
    /// <summary>
    /// Reads the text of xn's child element name, as the SaveToXml methods write it. Where xn is
    /// null or the child is absent, optional gives the type's default and otherwise an exception.
    /// </summary>
    public static class SettingsLoader
    {
        public static int LoadInteger(XmlNode xn, string name, bool optional)
        {
            return Load(xn, name, optional, int.Parse);
        }

        public static bool LoadBoolean(XmlNode xn, string name, bool optional)
        {
            return Load(xn, name, optional, bool.Parse);
        }

        public static Guid LoadGuid(XmlNode xn, string name, bool optional)
        {
            return Load(xn, name, optional, Guid.Parse);
        }

        private static T Load<T>(XmlNode xn, string name, bool optional, Func<string, T> parse)
        {
            XmlNode child = xn?.SelectSingleNode(name);
            if (child == null)
            {
                if (optional)
                {
                    return default;
                }
                throw new XmlException($"The settings element {name} is missing.");
            }
            return parse(child.InnerText);
        }
    }
}
