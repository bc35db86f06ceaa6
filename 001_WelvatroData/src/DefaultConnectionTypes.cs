/*
 * Gives, for each beam joint type, the shear and moment connection a new beam starts with; every
 * shear default here is a single plate.
 */
using System;

namespace Welvatro.Data;

/// <summary>
/// The shear and moment connections a new beam of each joint type starts with.
/// </summary>
[Serializable]
public class DefaultConnectionTypes
{
    public EShearCarriedBy BeamToColumnWebShear { get; set; } = EShearCarriedBy.SinglePlate;

    /// <summary>
    /// The moment defaults have no initializer, so each starts at the zero value of
    /// EMomentCarriedBy.
    /// </summary>
    public EMomentCarriedBy BeamToColumnWebMoment { get; set; }

    public EShearCarriedBy BeamToColumnFlangeShear { get; set; } = EShearCarriedBy.SinglePlate;

    public EMomentCarriedBy BeamToColumnFlangeMoment { get; set; }

    public EShearCarriedBy BeamToHSSShear { get; set; } = EShearCarriedBy.SinglePlate;

    public EMomentCarriedBy BeamToHSSMoment { get; set; }

    public EShearCarriedBy BeamToGirderShear { get; set; } = EShearCarriedBy.SinglePlate;

    public EMomentCarriedBy BeamToGirderMoment { get; set; }

    /// <summary>
    /// A beam splice has only a shear default; no moment default is kept for it.
    /// </summary>
    public EShearCarriedBy BeamSpliceShear { get; set; } = EShearCarriedBy.SinglePlate;
}
