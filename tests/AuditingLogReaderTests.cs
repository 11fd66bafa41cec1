/*
 * Tests the auditing reader against real files in a temporary folder, each written under
 * env/Auditing with a chosen last-write time, checking parsing and the date filter.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using AM.Data.Auditing.Models;
using AM.Data.Auditing.Reader;
using AM.Data.Share.Paths;
using Xunit;

namespace AM.Data.Tests
{
	public class AuditingLogReaderTests
	{
		private static readonly DateTime DateFrom = new DateTime(2026, 1, 1);
		private static readonly DateTime DateTo = DateFrom.AddDays(1);

		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets its own empty root.
		/// </summary>
		private readonly string _root = Directory.CreateTempSubdirectory().FullName;

		[Fact]
		public async Task Read_ParsesFilesInRange_SkipsErroneousOnes()
		{
			var id = Guid.NewGuid();
			Write(id + ".xml", DateFrom);
			Write("bad.xml", DateFrom);

			var record = Assert.Single(await new AuditingLogReader(new AmSharePath(_root)).Read("env", DateFrom, DateTo));
			// Both files hold the same XML, so only the Guid file name can supply the Id, and the
			// non-Guid file is expected to be skipped.
			Assert.Equal((id, "ann", AmChangeType.Deleted, new DateTime(42)), (record.Id, record.Author, record.ChangeType, record.Time));
		}

		[Fact]
		public void GetAuditingXmlFiles_ReturnsFilesWrittenFromDateFromUntilDateTo()
		{
			Write("from.xml", DateFrom);
			Write("to.xml", DateTo);

			// A file stamped exactly at DateTo is expected to be left out, while one stamped at
			// DateFrom is kept.
			Assert.Equal("from.xml", Assert.Single(new AuditingLogReader(new AmSharePath(_root)).GetAuditingXmlFiles("env", DateFrom, DateTo)).Name);
		}

		private void Write(string name, DateTime lastWriteTimeUtc)
		{
			var path = Path.Combine(Directory.CreateDirectory(Path.Combine(_root, "env", "Auditing")).FullName, name);
			File.WriteAllText(path, "<R><Author>ann</Author><ChangeType>Deleted</ChangeType><Time>42</Time></R>");
			File.SetLastWriteTimeUtc(path, lastWriteTimeUtc);
		}
	}
}
