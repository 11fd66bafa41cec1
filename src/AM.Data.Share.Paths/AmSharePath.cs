/*
 * Finds the auditing XML files under a share root, where each environment keeps them in its own
 * Auditing subfolder.
 */
using System.Collections.Generic;
using System.IO;

namespace AM.Data.Share.Paths
{
	public class AmSharePath : IAmSharePath
	{
		private readonly string _root;

		public AmSharePath(string root)
		{
			_root = root;
		}

		public IEnumerable<FileInfo> GetAuditingXmlFileInfos(string environmentId)
		{
			return new DirectoryInfo(Path.Combine(_root, environmentId, "Auditing")).EnumerateFiles("*.xml");
		}
	}
}
