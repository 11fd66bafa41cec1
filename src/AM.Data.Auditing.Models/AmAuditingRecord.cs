/*
 * One audit entry: record id, author, kind of change and its time.
 */
using System;

namespace AM.Data.Auditing.Models
{
	public class AmAuditingRecord
	{
		public Guid Id { get; set; }
		public string Author { get; set; }
		public AmChangeType ChangeType { get; set; }
		public DateTime Time { get; set; }
	}
}
