/*
 * Reads auditing records for one environment from the XML files the share path lists, keeping
 * files whose UTC last-write time lies in [dateFrom, dateTo). Each kept file is loaded and parsed
 * into one record, one file at a time. Files that fail are skipped, so the result can hold fewer
 * records than matching files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AM.Data.Auditing.Models;
using AM.Data.Share.Paths;
using AM.Data.Xml.Reader;

namespace AM.Data.Auditing.Reader
{
	public class AuditingLogReader : IAuditingLogReader
	{
		private readonly IAmSharePath _sharePath;

		public AuditingLogReader(IAmSharePath sharePath)
		{
			_sharePath = sharePath;
		}

		public async Task<IEnumerable<AmAuditingRecord>> Read(string environmentId, DateTime dateFrom, DateTime dateTo)
		{
			// Get all auditing XML files modified on the date range given
			var files = _sharePath.GetAuditingXmlFileInfos(environmentId)
				.Where(f => f.LastWriteTimeUtc >= dateFrom && f.LastWriteTimeUtc < dateTo);

			var records = new List<AmAuditingRecord>();
			foreach (var fi in files)
			{
				// An exception from loading or parsing drops only that file, and the remaining
				// files are still read.
				try
				{
					var record = await ReadAuditingRecord(fi.FullName);
					records.Add(record);
				}
				catch
				{
					// Ignore erroneous files
				}
			}

			return records;
		}

		/// <summary>
		/// Applies the same half-open date filter as Read but returns the files unparsed.
		/// </summary>
		public IEnumerable<FileInfo> GetAuditingXmlFiles(string environmentId, DateTime dateFrom, DateTime dateTo)
		{
			return _sharePath.GetAuditingXmlFileInfos(environmentId)
				.Where(f => f.LastWriteTimeUtc >= dateFrom && f.LastWriteTimeUtc < dateTo);
		}

		private async Task<AmAuditingRecord> ReadAuditingRecord(string auditingXml)
		{
			using var reader = new AmXmlReader(auditingXml);
			var document = await reader.LoadAsync();
			var element = document.Root;

			// Each parse throws on bad input: the file name must be a GUID, ChangeType must name
			// an AmChangeType, and Time must be a tick count.
			return new AmAuditingRecord
			{
				Id = Guid.Parse(Path.GetFileNameWithoutExtension(auditingXml)),
				Author = element.GetElementValue("Author"),
				ChangeType = Enum.Parse<AmChangeType>(element.GetElementValue(nameof(AmAuditingRecord.ChangeType))),
				Time = new DateTime(long.Parse(element.GetElementValue(nameof(AmAuditingRecord.Time))))
			};
		}
	}
}
