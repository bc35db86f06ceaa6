using System;
using System.Collections.Generic;

namespace Welvatro.Data;

/// <summary>
/// The root of a drawing (.dsn) file: one joint with its members and settings.
/// </summary>
[Serializable]
public class SaveFileStructure
{
    public SaveFileStructure()
    {
        DetailDataList = new List<DetailData>();
    }

    public List<DetailData> DetailDataList { get; set; }

    public EJointConfiguration JointConfig { get; set; }

    public EUnit UnitSystem { get; set; }

    public ESteelCode SteelCode { get; set; }

    public ECalcMode CalcMode { get; set; }

    public EBracingType BracingType { get; set; }

    public ESeismic Seismic { get; set; }

    public double MinCapacity { get; set; }

    public double MaxCapacity { get; set; }
}
