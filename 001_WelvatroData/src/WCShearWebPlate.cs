/*
 * Holds the inputs and results of a shear web plate connection. Its bolt, electrode and plate
 * material come from ShallowCopy of the preference defaults. Weld sizes are rounded up to a
 * sixteenth when read. Thickness is raised to the preference minimum unless Thickness_User is
 * already true when Thickness is set. NumberOfPlatesEnum drives the NumberOfPlates count, and
 * several setters raise change notices. Anv, Agv, Ant, Agt, Ev and Eccentricity are kept out of
 * XML, while h1, h2 and BraceDistanceToFirstBolt are public fields that XmlSerializer still
 * writes.
 */
using System;
using System.Xml.Serialization;

using static Welvatro.Data.CommonDataStatic;

namespace Welvatro.Data;

[Serializable]
public class WCShearWebPlate : IConnectWelvatro
{
    public bool ExtendedConfigUserToggled;

    /// <summary>
    /// Kept in step by the NumberOfPlatesEnum setter; writing this field directly leaves the enum
    /// unchanged.
    /// </summary>
    public int NumberOfPlates;

    #region Auto Properties
    public double BeamToFirstBolt { get; set; }

    public bool BeamToFirstBolt_User { get; set; }

    public bool IsExtendedConfigEnabled { get; set; }

    public EPosition Position { get; set; }

    public Bolt Bolt { get; set; }

    public bool ExtendedConfiguration { get; set; }

    public bool ExtendToGiderTopAndBottom { get; set; }

    private bool _extendedConfigDesign;
    public bool ExtendedConfigDesign
    {
      get => _extendedConfigDesign;
      set
      {
        _extendedConfigDesign = value;
        OnPropertyChanged("ExtendedConfigDesign");
      }
    }

    private double _supportWeldSize;
    public double SupportWeldSize
    {
      // Rounded up to the next sixteenth on every read; the stored value itself is not changed.
      get => NumberConversion.Round(_supportWeldSize, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundUp);
      set { _supportWeldSize = value; }
    }

    private double _beamWeldSize;
    public double BeamWeldSize
    {
      get => NumberConversion.Round(_beamWeldSize, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundUp);
      set { _beamWeldSize = value; }
    }

    public double Width { get; set; }

    public double Length { get; set; }

    /// <summary>
    /// Declared before Thickness, so a file sets it first.
    /// </summary>
    public bool Thickness_User { get; set; }

    private double _thickness;
    public double Thickness
    {
      get => _thickness;
      set
      {
        // The flag is read at set time. With a minimum of 0.25, a value of 0.1875 is stored as
        // 0.25 unless Thickness_User is already true, and turning the flag on later does not
        // restore 0.1875.
        var minThickness = CommonDataStatic.Preferences.MinThicknessSinglePlate;
        if (!Thickness_User && value < minThickness)
          _thickness = minThickness;
        else
          _thickness = value;
      }
    }

    private double _eccentricityValue;
    public double EccentricityValue
    {
      get => _eccentricityValue;
      set
      {
        _eccentricityValue = value;
        OnPropertyChanged("EccentricityValue");
      }
    }

    private double _eccentricityForBending;
    public double EccentricityForBending
    {
      get => _eccentricityForBending;
      set
      {
        _eccentricityForBending = value;
        OnPropertyChanged("EccentricityForBending");
      }
    }

    public bool BeamIsLaterallySupported { get; set; }

    private ENumbers _numberOfPlatesEnum;
    public ENumbers NumberOfPlatesEnum
    {
      get { return _numberOfPlatesEnum; }
      set
      {
        _numberOfPlatesEnum = value;
        // Every enum value other than One maps to 2, not only Two.
        NumberOfPlates = value == ENumbers.One ? 1 : 2;
      }
    }

    public double TopOffset { get; set; }

    public double Height { get; set; }

    private EWebPlateStiffener _webPlateStiffener;
    public EWebPlateStiffener WebPlateStiffener
    {
      get => _webPlateStiffener;
      set
      {
        _webPlateStiffener = value;
        OnPropertyChanged("WebPlateStiffener");
      }
    }

    public EWeldType SupportWeldType { get; set; }

    private bool _concreteSlabOnBeam;
    public bool ConcreteSlabOnBeam
    {
      get => _concreteSlabOnBeam;
      set
      {
        _concreteSlabOnBeam = value;
        OnPropertyChanged("ConcreteSlabOnBeam");
      }
    }

    public double BeamSpan { get; set; }

    public double Clip { get; set; }

    /// <summary>
    /// XmlIgnore keeps these six fields out of XML, so on an object created by XML loading they
    /// read zero.
    /// </summary>
    [XmlIgnore]
    public double Anv;
    [XmlIgnore]
    public double Agv;
    [XmlIgnore]
    public double Ant;
    [XmlIgnore]
    public double Agt;
    [XmlIgnore]
    public double Ev;
    [XmlIgnore]
    public double Eccentricity;
    public double h1;
    public double h2;
    public double BraceDistanceToFirstBolt;

    public bool SupportWeldSize_User { get; set; }

    public bool TopOffset_User { get; set; }

    public bool Height_User { get; set; }

    private bool _eccentricityValue_User;
    public bool EccentricityValue_User
    {
      get => _eccentricityValue_User;
      set
      {
        _eccentricityValue_User = value;
        OnPropertyChanged("EccentricityValue_User");
      }
    }

    private bool _eccentricityForBending_User;
    public bool EccentricityForBending_User
    {
      get => _eccentricityForBending_User;
      set
      {
        _eccentricityForBending_User = value;
        OnPropertyChanged("EccentricityForBending_User");
      }
    }

    public bool BeamSpan_User { get; set; }

    public bool Position_User { get; set; }

    public bool BraceDistanceToFirstBolt_User;
    #endregion
    /// <summary>
    /// Thickness is never set here, so it starts at zero, below the minimum. The NumberOfPlatesEnum
    /// assignment sets NumberOfPlates to 1.
    /// </summary>
    public WCShearWebPlate()
    {
      Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
      Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
      WebPlateStiffener = EWebPlateStiffener.Without;
      NumberOfPlatesEnum = ENumbers.One;
      Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate.ShallowCopy();
      BeamIsLaterallySupported = true;
    }
  
    /// <summary>
    /// MemberwiseClone copies field values only, so if Bolt, Weld and Material are reference types
    /// the copy shares those objects with the original.
    /// </summary>
    public WCShearWebPlate ShallowCopy() => (WCShearWebPlate)MemberwiseClone();
}
