using System.Xml;
using System.Xml.Serialization;

namespace MitaLio.Utilities.SerializationUtils;

public static class Serializer
{
    public static void SerializeXml(object oSerializationObject, string path)
    {
        XmlSerializer serializer = new XmlSerializer(oSerializationObject.GetType());
        using StreamWriter writer = new StreamWriter(path);
        serializer.Serialize(writer, oSerializationObject);
    }

    /// <summary>
    /// With catchExceptions a failure gives null, otherwise it reaches the caller. With
    /// useCanDeserializeToCheck a file whose root the serializer can't read gives null.
    /// </summary>
    public static object DeserializeXml(Type type, string path, bool catchExceptions, bool useCanDeserializeToCheck)
    {
        try
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using XmlReader reader = XmlReader.Create(path);
            if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                return null;
            return serializer.Deserialize(reader);
        }
        catch when (catchExceptions)
        {
            return null;
        }
    }
}
