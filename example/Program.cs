/*
 * Command-line sample: given a share root, an environment id and two dates, lists the matching
 * auditing XML files, then prints each parsed record.
 */
#:project ../src/AM.Data.csproj
using System;
using AM.Data.Auditing.Reader;
using AM.Data.Share.Paths;

var reader = new AuditingLogReader(new AmSharePath(args[0]));
var (dateFrom, dateTo) = (DateTime.Parse(args[2]), DateTime.Parse(args[3]));
foreach (var file in reader.GetAuditingXmlFiles(args[1], dateFrom, dateTo))
{
	Console.WriteLine(file.Name);
}
foreach (var record in await reader.Read(args[1], dateFrom, dateTo))
{
	Console.WriteLine($"{record.Id} {record.Time:O} {record.ChangeType} {record.Author}");
}
