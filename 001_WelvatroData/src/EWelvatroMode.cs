/*
 * Two working modes: single connection or project.
 */
namespace Welvatro.Data;

public enum EWelvatroMode
{
    SingleConnection,
    Project,
}
