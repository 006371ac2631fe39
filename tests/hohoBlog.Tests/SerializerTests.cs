/*
 * Round-trips a string array through ObjectXMLSerializer in document and binary format, to a
 * temporary file or to the user's isolated store for the assembly, and checks that loading a
 * missing file throws.
 */
using System.IO;
using System.IO.IsolatedStorage;
using Eltalin.XML;
using Xunit;

namespace hohoBlog.Tests
{
	public class SerializerTests
	{
		[Theory]
		[InlineData(SerializedFormatType.Document, false)]
		[InlineData(SerializedFormatType.Binary, false)]
		[InlineData(SerializedFormatType.Document, true)]
		[InlineData(SerializedFormatType.Binary, true)]
		public void SavesAndLoads(SerializedFormatType format, bool isolated)
		{
			ObjectXMLSerializer serializer = new ObjectXMLSerializer();
			string path = isolated ? "SerializerTest.xml" : Path.GetTempFileName();
			IsolatedStorageFile store = isolated ? IsolatedStorageFile.GetUserStoreForAssembly() : null;
			// The & in the second string checks that escaping survives the round trip.
			string[] saved = { "first", "second & third" };
			Assert.True(serializer.Save(saved, path, format, store));
			Assert.Equal(saved, (string[]) serializer.Load(new string[0], path, format, store));
		}

		[Fact]
		public void LoadOfAMissingFileThrows()
		{
			Assert.Throws<FileNotFoundException>(() => new ObjectXMLSerializer().Load(new string[0], "no such file.xml"));
		}
	}
}
