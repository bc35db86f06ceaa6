/*
 * Three automatic update levels: all, major only, or none.
 */
namespace Welvatro.Data;

public enum EPrefsAutomaticUpdateLevels
{
    AllUpdates,
    MajorUpdates,
    NoUpdates,
}
