/*
 * Groups the five connection parts of one brace member; each DetailData builds one of these for
 * its BraceConnect.
 */
using System;

namespace Welvatro.Data;

/// <summary>
/// The connection parts of a brace member.
/// </summary>
[Serializable]
public class ConnectionOptionsBrace
{
    /// <summary>
    /// The gusset, fabricated tee, splice plate and claw angle parts copy their defaults from
    /// CommonDataStatic.Preferences, so Preferences must be set first.
    /// </summary>
    public ConnectionOptionsBrace()
    {
        Gusset = new BCGussetPlate();
        Brace = new BCBrace();
        FabricatedTee = new BCFabricatedTee();
        SplicePlates = new BCSplicePlates();
        ClawAngles = new BCClawAngles();
    }

    public BCGussetPlate Gusset { get; set; }

    public BCBrace Brace { get; set; }

    public BCFabricatedTee FabricatedTee { get; set; }

    public BCSplicePlates SplicePlates { get; set; }

    public BCClawAngles ClawAngles { get; set; }

    /// <summary>
    /// MemberwiseClone copies references, so the copy shares all five part objects with this one.
    /// </summary>
    public ConnectionOptionsBrace ShallowCopy() => (ConnectionOptionsBrace)MemberwiseClone();
}
