/*
 * Kinds of change an audit record can report.
 */
namespace AM.Data.Auditing.Models
{
	public enum AmChangeType
	{
		Created,
		Modified,
		Deleted
	}
}
