/*
 * Describes one side of a column splice: whether it is bolted or welded, and for flange and web
 * the bolt rows and gages, fillet weld sizes, filler and splice plate dimensions, plus the butt
 * weld, most with a paired _User flag. Public properties go through XML serialization, while the
 * computed weld forces, weld lengths and filler fields are left out.
 */
using System.Xml.Serialization;

namespace Welvatro.Data;

public sealed class ColumnSpliceUpperOrLower : IConnectWelvatro
{
    private EConnectionStyle _boltedOrWelded;

    /// <summary>
    /// XmlIgnore keeps these working values out of the XML, so after deserialization they hold
    /// their default of zero.
    /// </summary>
    [XmlIgnore]
    public double WeldForce;

    [XmlIgnore]
    public double WeldForceC;

    [XmlIgnore]
    public double WeldForceT;

    [XmlIgnore]
    public double WeldLengthXWeb;

    [XmlIgnore]
    public double WeldLengthYWeb;

    [XmlIgnore]
    public double WeldLengthXFlange;

    [XmlIgnore]
    public double WeldLengthYFlange;

    [XmlIgnore]
    public double Filler;

    /// <summary>
    /// Only this property raises a change notification; the other properties are auto-properties
    /// and raise none, so code that must react to a change of style relies on this setter.
    /// </summary>
    public EConnectionStyle BoltedOrWelded
    {
        get => _boltedOrWelded;
        set
        {
            _boltedOrWelded = value;
            OnPropertyChanged(nameof(BoltedOrWelded));
        }
    }
    public int BoltRowsFlange { get; set; }
    public int BoltRowsWeb { get; set; }

    public bool BoltRowsFlange_User { get; set; }
    public bool BoltRowsWeb_User { get; set; }
    public double BoltGageFlange { get; set; }
    public double BoltGageWeb { get; set; }

    public bool BoltGageFlange_User { get; set; }
    public bool BoltGageWeb_User { get; set; }
    public double ButtWeldSize { get; set; }

    public EWeldType ButtWeldType { get; set; }

    public bool ButtWeldSize_User { get; set; }
    public double FilletWeldSizeFlange { get; set; }
    public double FilletWeldSizeWeb { get; set; }

    public bool FilletWeldSizeFlange_User { get; set; }
    public bool FilletWeldSizeWeb_User { get; set; }
    public double FillerThicknessFlange { get; set; }
    public double FillerThicknessWeb { get; set; }
    public double FillerWidthFlange { get; set; }
    public double FillerWidthWeb { get; set; }

    public bool FillerWidthFlange_User { get; set; }
    public bool FillerWidthWeb_User { get; set; }
    public double FillerLengthFlange { get; set; }
    public double FillerLengthWeb { get; set; }

    public bool FillerLengthFlange_User { get; set; }
    public bool FillerLengthWeb_User { get; set; }
    public double SpliceLengthFlange { get; set; }
    public double SpliceLengthWeb { get; set; }

    public bool SpliceLengthFlange_User { get; set; }
    public bool SpliceLengthWeb_User { get; set; }
    public double FillerFlangeWeldSize { get; set; }

}
