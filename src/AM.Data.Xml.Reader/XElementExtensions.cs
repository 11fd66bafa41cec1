/*
 * Returns a child element's text, or null when that child is absent.
 */
using System.Xml.Linq;

namespace AM.Data.Xml.Reader
{
	public static class XElementExtensions
	{
		public static string GetElementValue(this XElement element, string name)
		{
			return element.Element(name)?.Value;
		}
	}
}
