using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace CalroVex.CommonComponents.Variables.Converters
{
    public class ConverterManager
    {
        public static ConverterManager Instance { get; } = new ConverterManager();

        /// <summary>
        /// Reads a list of converter overrides from an XML stream.
        /// </summary>
        public List<ConverterOverride> GetConverterOderList(Stream stream)
        {
            return (List<ConverterOverride>)new XmlSerializer(typeof(List<ConverterOverride>)).Deserialize(stream);
        }
    }
}
