/*
 * Three report output choices: individual, combined, or both together.
 */
namespace Welvatro.Data;

public enum EDetailedReportType
{
    IndividualReports,
    CombinedReports,
    Both,
}
