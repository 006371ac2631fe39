/*
 * Saves an object to a file and loads it back, either as XML through XmlSerializer or as binary
 * through BinaryFormatter, on the ordinary file system or inside an isolated storage store. Each
 * public Load and Save overload only picks a format and a store, then forwards to one of four
 * private workers. A null store means the path is an ordinary file path. Load returns the object
 * it read, so callers must use the return value rather than the argument they passed in. Errors
 * are not caught: exceptions from opening, reading or writing propagate once the stream has been
 * closed.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.IsolatedStorage;

namespace Eltalin.XML
{
	public class ObjectXMLSerializer
	{

		public ObjectXMLSerializer()
		{
		}

		/// <summary>
		/// Always reads XML from the file system. ObjectToLoad must be non-null, because its
		/// runtime type chooses the XmlSerializer.
		/// </summary>
		public virtual object Load (object ObjectToLoad, string XMLFilePathName) 
		{
			return LoadFromDocumentFormat(ObjectToLoad, XMLFilePathName, null);
		}

		public virtual object Load (object ObjectToLoad, string XMLFilePathName, Eltalin.XML.SerializedFormatType SerializedFormat) 
		{
			switch (SerializedFormat)
			{
				case Eltalin.XML.SerializedFormatType.Binary:
					ObjectToLoad = LoadFromBinaryFormat(ObjectToLoad, XMLFilePathName, null);
					break;
				case Eltalin.XML.SerializedFormatType.Document:
				// Any value other than Binary falls through to XML, including an integer cast to
				// the enum that names no member.
				default:
					ObjectToLoad = LoadFromDocumentFormat(ObjectToLoad, XMLFilePathName, null);
					break;
			}
			return ObjectToLoad;
		}

		public virtual object Load (object ObjectToLoad, string XMLFilePathName, 
			Eltalin.XML.SerializedFormatType SerializedFormat, IsolatedStorageFile isolatedStorageFolder) 
		{
			switch (SerializedFormat)
			{
				case Eltalin.XML.SerializedFormatType.Binary:
					ObjectToLoad = LoadFromBinaryFormat(ObjectToLoad, XMLFilePathName, isolatedStorageFolder);
					break;
				case Eltalin.XML.SerializedFormatType.Document:
				default:
					ObjectToLoad = LoadFromDocumentFormat(ObjectToLoad, XMLFilePathName, isolatedStorageFolder);
					break;
			}
			return ObjectToLoad;
		}

		public virtual object Load (object ObjectToLoad, string XMLFilePathName, IsolatedStorageFile isolatedStorageFolder) 
		{
			return LoadFromDocumentFormat(ObjectToLoad, XMLFilePathName, isolatedStorageFolder);
		}

		/// <summary>
		/// ObjectToLoad is not read here. The returned object's type comes from the stream itself,
		/// so it may differ from the type of the argument.
		/// </summary>
		private object LoadFromBinaryFormat (object ObjectToLoad, string XMLFilePathName, 
			IsolatedStorageFile isolatedStorageFolder) 
		{
			Stream stream = null;
			BinaryFormatter binaryFormatter;
			try
			{
				binaryFormatter = new BinaryFormatter();
				if (isolatedStorageFolder == null)
				{
					stream = new FileStream(XMLFilePathName, FileMode.Open);
				}
				else
				{
					stream = new IsolatedStorageFileStream(XMLFilePathName, FileMode.Open, isolatedStorageFolder);
				}
				// Returning from inside try still runs the finally block, so the stream is closed
				// after deserialization finishes.
				return binaryFormatter.Deserialize(stream);
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}

		}

		private object LoadFromDocumentFormat (object ObjectToLoad, string XMLFilePathName, 
			IsolatedStorageFile isolatedStorageFolder) 
		{
			TextReader reader = null;
			try
			{
				// If the argument is null, GetType throws before any file is opened, so reader
				// stays null and finally has nothing to close.
				Type classType = ObjectToLoad.GetType();
				XmlSerializer serializer = new XmlSerializer (classType);

				if (isolatedStorageFolder == null)
				{
					reader = new StreamReader(XMLFilePathName);
				}
				else
				{
					// Closing the StreamReader in finally also closes the isolated storage stream
					// it wraps.
					reader = new StreamReader(new IsolatedStorageFileStream(XMLFilePathName, FileMode.Open, isolatedStorageFolder));
				}

				XmlReaderSettings settings = new XmlReaderSettings();
				// A DOCTYPE in the file is skipped rather than processed. With no resolver, no
				// external entity or schema is fetched while reading.
				settings.DtdProcessing = DtdProcessing.Ignore;
				settings.XmlResolver = null;
				ObjectToLoad = serializer.Deserialize(XmlReader.Create(reader, settings));
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return ObjectToLoad;
		}

		/// <summary>
		/// Writes XML to the file system, creating the file or overwriting an existing one.
		/// </summary>
		public virtual bool Save (object ObjectToSave, string XMLFilePathName) 
		{
			return SaveToDocumentFormat(ObjectToSave, XMLFilePathName, null);
		}

		public virtual bool Save (object ObjectToSave, string XMLFilePathName, Eltalin.XML.SerializedFormatType SerializedFormat) 
		{
			bool Result = false;
			switch (SerializedFormat)
			{
				case Eltalin.XML.SerializedFormatType.Binary:
					Result = SaveToBinaryFormat(ObjectToSave, XMLFilePathName, null);
					break;
				case Eltalin.XML.SerializedFormatType.Document:
				default:
					Result = SaveToDocumentFormat(ObjectToSave, XMLFilePathName, null);
					break;
			}
			return Result;
		}

		public virtual bool Save (object ObjectToSave, string XMLFilePathName, 
			Eltalin.XML.SerializedFormatType SerializedFormat, IsolatedStorageFile isolatedStorageFolder) 
		{
			bool Result = false;
			switch (SerializedFormat)
			{
				case Eltalin.XML.SerializedFormatType.Binary:
					Result = SaveToBinaryFormat(ObjectToSave, XMLFilePathName, isolatedStorageFolder);
					break;
				case Eltalin.XML.SerializedFormatType.Document:
				default:
					Result = SaveToDocumentFormat(ObjectToSave, XMLFilePathName, isolatedStorageFolder);
					break;
			}
			return Result;
		}

		public virtual bool Save (object ObjectToSave, string XMLFilePathName, IsolatedStorageFile isolatedStorageFolder) 
		{
			return SaveToDocumentFormat(ObjectToSave, XMLFilePathName, isolatedStorageFolder);
		}

		private bool SaveToDocumentFormat (object ObjectToSave, string XMLFilePathName, 
			IsolatedStorageFile isolatedStorageFolder) 
		{
			TextWriter writer = null;
			// Result becomes true only after Serialize returns. A failure throws instead, so this
			// method yields true or an exception, never false.
			bool Result = false;
			try
			{
				Type classType = ObjectToSave.GetType();
				XmlSerializer serializer = new XmlSerializer (classType);

				if (isolatedStorageFolder == null)
				{
					writer = new StreamWriter(XMLFilePathName);
				}
				else
				{
					// FileMode.Create truncates an existing file in the store, so a shorter
					// document leaves no old bytes behind.
					writer = new StreamWriter(new IsolatedStorageFileStream(XMLFilePathName, FileMode.Create, isolatedStorageFolder));
				}

				serializer.Serialize(writer, ObjectToSave);
				Result = true;
			}
			finally
			{
				if (writer != null)
					writer.Close();
			}
			return Result;
		}

		private bool SaveToBinaryFormat (object ObjectToSave, string XMLFilePathName, 
			IsolatedStorageFile isolatedStorageFolder) 
		{
			Stream stream = null;
			bool Result = false;
			try
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				if (isolatedStorageFolder == null)
				{
					// FileMode.Create replaces any existing file, matching the overwrite behaviour
					// of the XML path.
					stream = new FileStream(XMLFilePathName, FileMode.Create);
				}
				else
				{
					stream = new IsolatedStorageFileStream(XMLFilePathName, FileMode.Create, isolatedStorageFolder);
				}
				binaryFormatter.Serialize(stream, ObjectToSave);
				Result = true;
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}
			return Result;
		}

	}
}
