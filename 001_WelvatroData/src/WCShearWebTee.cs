/*
 * Holds the inputs and results of a shear tee connection, with separate bolt groups on the
 * outstanding flange and on the stem. The tee section is looked up by name from ShapesTee, and
 * FLength falls back to the section's flange width while it is zero. The row count, spacing and
 * edge distance of each bolt group are also exposed through XML-ignored wrapper properties. Their
 * setters write into the bolt object and then pass the whole tee to
 * MiscMethods_TeeShear.SetTeeLengthData. Weld sizes are rounded up to a sixteenth when read.
 */
using System;
using System.Xml.Serialization;

using static Welvatro.Data.CommonDataStatic;

namespace Welvatro.Data;

[Serializable]
public class WCShearWebTee : IConnectWelvatro
{
    #region Auto Properties
    public EPosition Position { get; set; }

    private EBoltStagger _boltStagger;
    public EBoltStagger BoltStagger
    {
      get => _boltStagger;
      set
      {
        _boltStagger = value;
        OnPropertyChanged("BoltStagger");
      }
    }

    public Bolt BoltOslOnFlange { get; set; }

    public Bolt BoltWebOnStem { get; set; }

    public EConnectionStyle OSLConnection { get; set; }

    public EConnectionStyle BeamSideConnection { get; set; }

    public Shape Size { get; set; }

    public string SizeName
    {
      get { return Size.Name; }
      set {
        // A null name leaves Size unchanged; any other name replaces Size with the ShapesTee entry
        // for that name.
        if (value != null)
        {
          Size = ShapesTee[value];
        }
      }
    }

    private double _sLength;
    public double SLength
    {
      get => _sLength;
      set
      {
        _sLength = value;
        OnPropertyChanged("SLength");
      }
    }

    private double _fLength;
    public double FLength
    {
      get
      {
        // This getter writes as well as reads. While the stored length is zero it copies Size.bf
        // in, so the first read after a section is chosen fixes the length. A later section change
        // keeps the old length unless FLength is set back to 0.
        if (_fLength == 0)
          _fLength = Size.bf;
        return _fLength;
      }
      set { _fLength = value; }
    }

    [XmlIgnore]
    public double Eccentricity;

    public bool FarSideWeldIsFlare;

    public bool NearSideWeldIsFlare;

    public bool NearSideWeldIsFillet;

    public bool FarSideWeldIsFillet;

    private double _weldSizeFlange;
    public double WeldSizeFlange
    {
      // Rounded up to the next sixteenth on each read, like WeldSizeStem; the raw value stays
      // stored.
      get => NumberConversion.Round(_weldSizeFlange, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundUp);
      set { _weldSizeFlange = value; }
    }

    private double _weldSizeStem;
    public double WeldSizeStem
    {
      get => NumberConversion.Round(_weldSizeStem, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundUp);
      set { _weldSizeStem = value; }
    }

    public double V;
    public double H;
    public double BoltGageOnTeeStem;

    public bool Size_User { get; set; }

    public bool WeldSizeFlange_User { get; set; }

    public bool WeldSizeStem_User { get; set; }

    #endregion

    /// <summary>
    /// Size starts as a new Shape, so reading FLength before a real section is chosen copies that
    /// Shape's bf. The stem and flange bolt groups each get their own copy of the default bolt.
    /// </summary>
    public WCShearWebTee()
    {
      Size = new Shape();
      BoltWebOnStem = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
      BoltOslOnFlange = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
      Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
      Material = CommonDataStatic.Preferences.DefaultMaterials.WTShape.ShallowCopy();

      OSLConnection = EConnectionStyle.Bolted;
      BeamSideConnection = EConnectionStyle.Bolted;
    }

    public WCShearWebTee ShallowCopy() => (WCShearWebTee)MemberwiseClone();

    #region User toggled properties
    /// <summary>
    /// Kept out of XML because the value lives in BoltWebOnStem. Writing
    /// BoltWebOnStem.SpacingLongDir directly skips the SetTeeLengthData call that every wrapper
    /// setter here makes.
    /// </summary>
    [XmlIgnore]
    public double StemSpacingLongDir
    {
      get => BoltWebOnStem.SpacingLongDir;
      set
      {
        BoltWebOnStem.SpacingLongDir = value;
        MiscMethods_TeeShear.SetTeeLengthData(this);
      }
    }

    [XmlIgnore]
    public double StemEdgeDistLongDir
    {
      get => BoltWebOnStem.EdgeDistLongDir;
      set 
      { 
        BoltWebOnStem.EdgeDistLongDir = value;
        MiscMethods_TeeShear.SetTeeLengthData(this);
      }
    }

    [XmlIgnore]
    public int StemNumberOfRows
    {
      get => BoltWebOnStem.NumberOfRows;
      set 
      { 
        BoltWebOnStem.NumberOfRows = value;
        MiscMethods_TeeShear.SetTeeLengthData(this);
      }
    }

    [XmlIgnore]
    public double FlangeSpacingLongDir
    {
      get => BoltOslOnFlange.SpacingLongDir;
      set
      {
        BoltOslOnFlange.SpacingLongDir = value;
        MiscMethods_TeeShear.SetTeeLengthData(this);
      }
    }

    [XmlIgnore]
    public double FlangeEdgeDistLongDir
    {
      get => BoltOslOnFlange.EdgeDistLongDir;
      set 
      { 
        BoltOslOnFlange.EdgeDistLongDir = value;
        MiscMethods_TeeShear.SetTeeLengthData(this);
      }
    }

    [XmlIgnore]
    public int FlangeNumberOfRows
    {
      get => BoltOslOnFlange.NumberOfRows;
      set
      {
        BoltOslOnFlange.NumberOfRows = value;
        MiscMethods_TeeShear.SetTeeLengthData(this);
      }
    }

    public bool Position_User { get; set; }
    #endregion
}
