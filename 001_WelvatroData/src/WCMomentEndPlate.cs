/*
 * Holds the inputs and results of a moment end plate connection. Its bolt, electrode and plate
 * material start as ShallowCopy results of the preference defaults. Weld sizes are stored raw and
 * rounded up to a sixteenth when read, and the *_User flags sit beside the values they mark.
 * Setters raise change notices for properties that depend on them. AdditionalBoltsForShear snaps
 * its input using the current bolt count, so NumberOfBolts must be set before it.
 */
using System;

using static Welvatro.Data.CommonDataStatic;

namespace Welvatro.Data;

[Serializable]
public class WCMomentEndPlate : IConnectWelvatro
{

    #region Auto Properties
    public BraceStiffener BraceStiffener;

    /// <summary>
    /// Setting FlangeWeldType through its setter here also clears FlangeWeldSize_User and raises
    /// that flag's change notice.
    /// </summary>
    public WCMomentEndPlate()
    {
      Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
      Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
      BraceStiffener = new BraceStiffener();
      FlangeWeldType = EWeldType.CJP;
      Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate.ShallowCopy();
    }
    public Bolt Bolt { get; set; }

    public double Width { get; set; }

    public double Length { get; set; }

    public double Thickness { get; set; }

    public bool UseStiffener { get; set; }

    private EWeldType _flangeWeldType;
    public EWeldType FlangeWeldType
    {
      get => _flangeWeldType;
      set
      {
        // Any assignment clears FlangeWeldSize_User, even one that repeats the current weld type.
        _flangeWeldType = value;
        FlangeWeldSize_User = false;
        OnPropertyChanged("FlangeWeldSize_User");
      }
    }

    private int _additionalBoltsForShear;
    /// <summary>
    /// Has no field of its own: it reads and writes Bolt.NumberOfBolts, so Bolt must be non-null.
    /// The notice refreshes IsBoltTransSpacingEnabled, which depends on this count.
    /// </summary>
    public int NumberOfBolts
    {
      get => Bolt.NumberOfBolts;
      set
      {
        Bolt.NumberOfBolts = value;
        OnPropertyChanged("IsBoltTransSpacingEnabled");
      }
    }

    private double _flangeWeldSize;
    public double FlangeWeldSize
    {
      // The stored value stays unrounded and each read rounds it up to the next sixteenth. For
      // example, 0.27 is 4.32 sixteenths and reads as 5/16 = 0.3125.
      get => NumberConversion.Round(_flangeWeldSize, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundUp);
      set { _flangeWeldSize = value; }
    }

    private double _webWeldNearSize;
    public double WebWeldNearSize
    {
      get => NumberConversion.Round(_webWeldNearSize, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundUp);
      set { _webWeldNearSize = value; }
    }

    private double _webWeldRestSize;
    public double WebWeldRestSize
    {
      get => NumberConversion.Round(_webWeldRestSize, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundUp);
      set { _webWeldRestSize = value; }
    }

    public double ConnectionPlateThickness { get; set; }

    public double WebWeldNearLength { get; set; }

    public int AdditionalBoltsForShear
    {
      get => _additionalBoltsForShear;
      set
      {
        // The snap uses NumberOfBolts at the moment of setting, and a later change to the bolt
        // count does not re-snap. With 4 or 8 bolts, odd values 1 to 7 rise to the next even
        // number and all other values cap at 8, so 3 gives 4 and 9 gives 8. Zero and negative
        // values pass through Math.Min unchanged.
        if (NumberOfBolts == 4 || NumberOfBolts == 8)
        {
          switch (value)
          {
            case 1:
              _additionalBoltsForShear = 2;
              break;
            case 3:
              _additionalBoltsForShear = 4;
              break;
            case 5:
              _additionalBoltsForShear = 6;
              break;
            case 7:
              _additionalBoltsForShear = 8;
              break;
            default:
              _additionalBoltsForShear = Math.Min(value, 8);
              break;
          }
        }
        else
        {
          // For any other bolt count, values snap up to a multiple of four and cap at 16: 6 gives
          // 8, 12 stays 12 and 20 gives 16.
          switch (value)
          {
            case 1:
            case 2:
            case 3:
              _additionalBoltsForShear = 4;
              break;
            case 5:
            case 6:
            case 7:
              _additionalBoltsForShear = 8;
              break;
            case 9:
            case 10:
            case 11:
              _additionalBoltsForShear = 12;
              break;
            case 13:
            case 14:
            case 15:
              _additionalBoltsForShear = 16;
              break;
            default:
              _additionalBoltsForShear = Math.Min(value, 16);
              break;
          }
        }
      }
    }

    public double DistanceToFirstBolt { get; set; }

    private double _boltTransSpacing;
    public double BoltTransSpacing
    {
      get => _boltTransSpacing;
      set
      {
        _boltTransSpacing = value;
        OnPropertyChanged("NumberOfBolts4_8_16");
      }
    }

    /// <summary>
    /// Only a 16-bolt count enables transverse spacing.
    /// </summary>
    public bool IsBoltTransSpacingEnabled => Bolt.NumberOfBolts == 16;

    public bool Thickness_User { get; set; }

    public bool AdditionalBoltsForShear_User { get; set; }

    public bool DistanceToFirstBolt_User { get; set; }

    public bool FlangeWeldSize_User { get; set; }

    public bool WebWeldNearSize_User { get; set; }

    public bool WebWeldNearLength_User { get; set; }

    public bool WebWeldRestSize_User { get; set; }
    #endregion
}
