/*
 * Contract for listing the auditing XML files of one environment.
 */
using System.Collections.Generic;
using System.IO;

namespace AM.Data.Share.Paths
{
	public interface IAmSharePath
	{
		IEnumerable<FileInfo> GetAuditingXmlFileInfos(string environmentId);
	}
}
