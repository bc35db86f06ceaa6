/*
 * Three drawing colour themes, with Default as the zero value.
 */
namespace Welvatro.Data;

public enum EDrawingTheme
{
    Default,
    Muted,
    Bright,
}
