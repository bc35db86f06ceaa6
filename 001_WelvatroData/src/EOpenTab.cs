/*
 * Three tabs that can be open: drawing, project or report.
 */
namespace Welvatro.Data;

public enum EOpenTab
{
    Drawing,
    Project,
    Report,
}
