using System;
using System.Collections.Generic;

namespace Welvatro.Data;

/// <summary>
/// The gusset plate of a brace. Each dimension X the user can set by hand has X_User (the value is
/// manual or frozen) and, for the six corner dimensions and DistanceFromWP, X_Enabled (the field
/// may be edited). ManualFieldsList holds the manual corner dimensions in the order they were
/// made manual.
/// </summary>
[Serializable]
public class BCGussetPlate : IConnectWelvatro
{
    public BCGussetPlate()
    {
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.GussetPlate.ShallowCopy();
        ManualFieldsList = new List<EGussetManualFields>();
        BeamSide_Enabled = ColumnSide_Enabled = BeamSideFreeEdgeX_Enabled = ColumnSideFreeEdgeY_Enabled = true;
        CornerOffsetBeam_Enabled = CornerOffsetColumn_Enabled = DistanceFromWP_Enabled = true;
    }

    public double BeamSide { get; set; }

    public double ColumnSide { get; set; }

    public double BeamSideFreeEdgeX { get; set; }

    public double BeamSideFreeEdgeY { get; set; }

    public double ColumnSideFreeEdgeX { get; set; }

    public double ColumnSideFreeEdgeY { get; set; }

    /// <summary>
    /// The free edge lengths of the first design pass, in x and y, on the beam (B) and column (C)
    /// sides.
    /// </summary>
    public double LffxBInitial { get; set; }

    public double LffxCInitial { get; set; }

    public double LffyBInitial { get; set; }

    public double LffyCInitial { get; set; }

    public double ColumnSideSetback { get; set; }

    public double Lh { get; set; }

    /// <summary>
    /// Offsets of the gusset that the graphics program draws for a single V brace and for a
    /// brace without a beam.
    /// </summary>
    public double SingleVBraceOffsetX { get; set; }

    public double BraceWithoutBeamOffsetY { get; set; }

    public List<EGussetManualFields> ManualFieldsList { get; set; }

    public bool BeamSide_User { get; set; }

    public bool ColumnSide_User { get; set; }

    public bool BeamSideFreeEdgeX_User { get; set; }

    public bool ColumnSideFreeEdgeY_User { get; set; }

    public bool CornerOffsetBeam_User { get; set; }

    public bool CornerOffsetColumn_User { get; set; }

    public bool DistanceFromWP_User { get; set; }

    public bool BeamWeldSize_User { get; set; }

    public bool ColumnWeldSize_User { get; set; }

    public bool ColumnSideSetback_User { get; set; }

    public bool Lh_User { get; set; }

    public bool Thickness_User { get; set; }

    public bool Vb_User { get; set; }

    public bool BeamSide_Enabled { get; set; }

    public bool ColumnSide_Enabled { get; set; }

    public bool BeamSideFreeEdgeX_Enabled { get; set; }

    public bool ColumnSideFreeEdgeY_Enabled { get; set; }

    public bool CornerOffsetBeam_Enabled { get; set; }

    public bool CornerOffsetColumn_Enabled { get; set; }

    public bool DistanceFromWP_Enabled { get; set; }

    public BCGussetPlate ShallowCopy() => (BCGussetPlate)MemberwiseClone();
}
