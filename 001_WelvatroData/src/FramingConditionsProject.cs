/*
 * Project-level settings plus the list of framing conditions; the constructor starts with empty
 * name and number, ASD as design code, and no conditions.
 */
using System.Collections.Generic;

namespace Welvatro.Data;

public class FramingConditionsProject
{
    public string ProjectName;
    public string ProjectNumber;
    public bool ExtendPastFlangeBeamToGirder;
    public bool ExtendPastFlangeBeamToColumnWeb;
    public double BeamEdgeDistance;
    public double BeamEndGap;
    public string DesignCode;
    public List<FramingCondition> FramingConditions;
    public FramingConditionsProject()
    {
        this.ProjectName = string.Empty;
        this.ProjectNumber = string.Empty;
        this.ExtendPastFlangeBeamToColumnWeb = true;
        this.ExtendPastFlangeBeamToGirder = false;
        this.BeamEdgeDistance = 1.5;
        this.BeamEndGap = 0.5;
        this.DesignCode = "ASD";
        // The collection expression yields an empty List, so callers can Add without a null check.
        this.FramingConditions = [];
    }
}
