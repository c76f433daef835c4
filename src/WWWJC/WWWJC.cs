/*
 * Enums listing HTTP content types and the POST and GET request methods.
 */
namespace WWWJC
{
	public enum JcHTTPDataType
	{
		Text, TextPlain, ApplicationJson, ApplicationJavascript, ApplicationXML, TextXML, TextHTML
	}

	public enum JcHTTPRequestType
	{
		POST, GET
	}
}
