/*
 * Names a splice channel as temporary or permanent, with Temporary as the default.
 */
namespace Welvatro.Data;

public enum ESpliceChannelType
{
    Temporary,
    Permanent
}
