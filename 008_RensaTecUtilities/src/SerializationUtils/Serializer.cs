using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RensaTec.Utilities.SerializationUtils
{
	public static class Serializer
	{
		/// <summary>
		/// Writes the object as XML to the path, replacing what the file held.
		/// </summary>
		public static void SerializeXml(object oSerializationObject, string fullPath)
		{
			XmlSerializer serializer = new XmlSerializer(oSerializationObject.GetType());
			using (StreamWriter writer = new StreamWriter(fullPath))
			{
				serializer.Serialize(writer, oSerializationObject);
			}
		}

		/// <summary>
		/// Reads an object of the type from the XML file. With useCanDeserializeToCheck, a file that
		/// can't be read as that type gives null instead of an exception.
		/// </summary>
		public static object DeserializeXml(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
		{
			XmlSerializer serializer = new XmlSerializer(oSerializationClass);
			using (XmlReader reader = XmlReader.Create(fullPath))
			{
				if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
					return null;
				return serializer.Deserialize(reader);
			}
		}
	}
}
