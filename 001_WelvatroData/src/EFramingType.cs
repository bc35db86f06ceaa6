/*
 * Three framing cases plus Unknown, with BeamtoGirder as zero.
 */
namespace Welvatro.Data;

public enum EFramingType
{
    BeamtoGirder,
    BeamtoColumnFlange,
    BeamtoColumnWeb,
    Unknown,
}
