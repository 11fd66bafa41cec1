/*
 * Declares reading an environment's auditing records, or just listing their XML files, for a date
 * range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using AM.Data.Auditing.Models;

namespace AM.Data.Auditing.Reader
{
	public interface IAuditingLogReader
	{
		Task<IEnumerable<AmAuditingRecord>> Read(string environmentId, DateTime dateFrom, DateTime dateTo);
		IEnumerable<FileInfo> GetAuditingXmlFiles(string environmentId, DateTime dateFrom, DateTime dateTo);
	}
}
