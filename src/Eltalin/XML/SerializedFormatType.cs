namespace Eltalin.XML
{
	/// <summary>
	/// SerializedFormatType specifies available Save Format Styles
	/// </summary>
	public enum SerializedFormatType
	{
		Binary,
		Document
	}
}
