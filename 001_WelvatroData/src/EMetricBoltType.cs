/*
 * Two metric bolt states: converted or not converted.
 */
namespace Welvatro.Data;

public enum EMetricBoltType
{
    Converted,
    NotConverted,
}
