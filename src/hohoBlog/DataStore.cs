using System;
using System.Xml.Serialization; 

namespace hohoBlog
{
	/// <summary>
	/// Summary description for DataStore.
	/// </summary>
	// XmlRoot Attribute decoration
	[XmlRootAttribute("Accounts", Namespace="", IsNullable=false)]
	public class DataStore
	{
		// mindsay account
		public string MindSayUsername;
		public string MindSayPassword;
		public string MindSayUrl;

		// t-blog account
		public string tBLOGUsername;
		public string tBLOGPassword;
		public string tBLOGUrl;

		// ebloggy account
		public string eBloggyUsername;
		public string eBloggyPassword;
		public string eBloggyUrl;
		
		//blog-city account
		public string BlogCityBlogname;
		public string BlogCityEmail;
		public string BlogCityPassword;

		// bravenet account
		public string BravenetUsername;
		public string BravenetPassword;
		public string BravenetUrl;
      
		// tripod account
		public string TripodUsername;
		public string TripodPassword;
		public string TripodUrl;
		public string TripodBlogId;
		
		public DataStore()
		{
		}
	}
}
