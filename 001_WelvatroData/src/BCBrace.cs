/*
 * Stores data for one brace connection: forces, weld lengths and sizes, OSL side, weld balance and
 * a stiffener, with no logic beyond constructor defaults.
 */
using System;

namespace Welvatro.Data;

[Serializable]
public class BCBrace : IConnectWelvatro
{
    public double Weld2L;
    public double MaxForce;
    public double FlangeForceTension;
    public double FlangeForceCompression;
    public double WebForceTension;
    public double WebForceCompression;
    public bool BoltsAreStaggered;
    public BraceStiffener BraceStiffener;
    public double FlangeLong;
    public double FlangeTrans;
    public double WebLong;
    public double WebTrans;

    /// <summary>
    /// Each new brace gets its own BraceStiffener, a weld from the preferred default electrode
    /// through ShallowCopy, the OSL on the column side and weld balance at the angle's neutral
    /// axis, so CommonDataStatic.Preferences must be set before construction.
    /// </summary>
    public BCBrace()
    {
        BraceStiffener = new BraceStiffener();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        BraceOSLSide = EBraceOSLSide.OSLOnColumnSide;
        WeldBalance = EBraceWeldBalance.NeutralAxisOfAngle;
    }

    public EBraceOSLSide BraceOSLSide { get; set; }
    public double DistanceFromWP { get; set; }
    public double WeldSize { get; set; }
    public double Weld1L { get; set; }
    public double Weld1sz { get; set; }
    public EBraceWeldBalance WeldBalance { get; set; }

    public bool Weld1L_User { get; set; }
    public bool Weld1sz_User { get; set; }
}
