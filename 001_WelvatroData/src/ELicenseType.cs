/*
 * License levels whose suffixes match their values 0–6, then NoMatch, NoSeats.
 */
namespace Welvatro.Data;

public enum ELicenseType
{
    Developer_0,
    Demo_1,
    Open_2,
    Basic_3,
    Standard_4,
    Next_5,
    Internal_6,
    NoMatch,
    NoSeats,
}
