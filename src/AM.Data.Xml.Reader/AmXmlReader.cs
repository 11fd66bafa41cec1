/*
 * Opens the file for reading on construction and parses it as XML on demand; disposing closes the
 * file stream.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace AM.Data.Xml.Reader
{
	public class AmXmlReader : IDisposable
	{
		private readonly FileStream _stream;

		public AmXmlReader(string path)
		{
			_stream = File.OpenRead(path);
		}

		public Task<XDocument> LoadAsync()
		{
			return XDocument.LoadAsync(_stream, LoadOptions.None, default);
		}

		public void Dispose()
		{
			_stream.Dispose();
		}
	}
}
