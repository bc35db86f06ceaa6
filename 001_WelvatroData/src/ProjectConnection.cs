/*
 * Keeps one connection's editable state, a DetailData per member position keyed by EMemberType
 * plus the joint configuration, name, coordinates and results, as properties for UI binding.
 * SetupProjectConnection must run first, since most member getters index DetailDataDict without a
 * null check. Setting ConnectionType, or changing the primary member's shape type, pushes "None"
 * through all seven ShapeName setters, which look it up in CommonDataStatic.AllShapes and raise
 * change notices. IsSelected and IsDirty raise NotifyParentEvent on every set; while dirty,
 * GaugeCapacity reads 1.01 and its text reads "UPDATE".
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

// THESE ARE FIELDS THAT I WANT STORED IN PROJECT.

namespace Welvatro.Data
{
    /// <summary>
    /// The XmlIgnore marks keep the lookup dictionary and every derived list, string and flag out
    /// of XML; public read/write members without the mark, such as DetailDataList, IsDirty, Name,
    /// the coordinates, the enums and the preference objects, are written.
    /// </summary>
    [Serializable()]
    public class ProjectConnection : INotifyPropertyChangedWelvatro
    {
        /// <summary>
        /// Raised by NotifyParent whenever IsSelected or IsDirty is assigned, even to the value it
        /// already had; handlers get a fresh EventArgs and no sender.
        /// </summary>
        public event NotifyParentDelegate NotifyParentEvent;
        public void NotifyParent()
        {
            // With no handler attached the event is null, and invoking it would throw
            // NullReferenceException, so raising is skipped.
            if (NotifyParentEvent != null)
            {
                NotifyParentEvent(new EventArgs());
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call, so calling again discards every earlier DetailData
        /// and its shape choice; the dictionary has to exist before ConnectionType and the
        /// member-type setters below run, because those setters write into it.
        /// </summary>
        public void SetupProjectConnection()
        {
            DetailDataDict = new Dictionary<EMemberType, DetailData>();
            // One entry per EMemberType position; Add throws on a repeated key, so each position
            // appears exactly once.
            DetailDataDict.Add(EMemberType.PrimaryMember, new DetailData(EMemberType.PrimaryMember));
            DetailDataDict.Add(EMemberType.RightBeam, new DetailData(EMemberType.RightBeam));
            DetailDataDict.Add(EMemberType.LeftBeam, new DetailData(EMemberType.LeftBeam));
            DetailDataDict.Add(EMemberType.UpperRight, new DetailData(EMemberType.UpperRight));
            DetailDataDict.Add(EMemberType.UpperLeft, new DetailData(EMemberType.UpperLeft));
            DetailDataDict.Add(EMemberType.LowerRight, new DetailData(EMemberType.LowerRight));
            DetailDataDict.Add(EMemberType.LowerLeft, new DetailData(EMemberType.LowerLeft));
            // The file saves the list, so it holds the same members as the dictionary.
            DetailDataList = new List<DetailData>(DetailDataDict.Values);

            Name = "Connection 1";
            PageNumber = 0;
            // Runs the ConnectionType setter with the dictionary already in place, so every shape
            // name is reset to "None" and a null property-change notice is raised; BraceToColumn
            // is neither BeamToGirder nor BraceVToBeam, so the primary type stays as the
            // DetailData constructor set it.
            ConnectionType = EJointConfiguration.BraceToColumn;
            // Each of these setters writes the type into its DetailData and raises a notice for
            // that member's shape list; the primary member's type is not set here.
            MemberTypeRightBeam = EShapeType.WideFlange;
            MemberTypeLeftBeam = EShapeType.WideFlange;
            MemberTypeUpperRight = EShapeType.WideFlange;
            MemberTypeLowerRight = EShapeType.WideFlange;
            MemberTypeUpperLeft = EShapeType.WideFlange;
            MemberTypeLowerLeft = EShapeType.WideFlange;

            //These three are huge collections, only create them once created.
            this.ConnectionPreferences = new ConnectionPreferences();
            this.ColumnSplice = new ColumnSplice();
            this.ColumnStiffener = new ColumnStiffener();
        }

        /// <summary>
        /// Backing field for ConnectionType; while DetailDataDict is null, as on a new instance
        /// before SetupProjectConnection, the setter stores only this value and resets nothing.
        /// </summary>
        private EJointConfiguration _connectionType;

        #region OBJECT CONTROL FIELDS

        // Indicates the ProjectConnection is clicked.
        private bool _isSelected;

        // Indicates the Connection values are out of date. Update is needed to clear.
        private bool _isDirty;
        /// <summary>
        /// Stored capacity, returned by GaugeCapacity only while IsDirty is false.
        /// </summary>
        private double _gaugeCapacity;

        /// <summary>
        /// Public field that nothing in this class assigns; ConnectionIDString formats it on each
        /// read.
        /// </summary>
        public Guid ConnectionID;

        /// <summary>
        /// Has only a getter, so XmlSerializer does not write it; the value is always derived from
        /// ConnectionID.
        /// </summary>
        public string ConnectionIDString { get { return ConnectionID.ToString(); } }

        /// <summary>
        /// Excluded from XML, so selection is not saved; the setter notifies the parent on every
        /// assignment, whether or not the value changed.
        /// </summary>
        [XmlIgnore]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                NotifyParent();
            }
        }

        /// <summary>
        /// Saved with the connection; each assignment notifies the parent, and while true it masks
        /// both GaugeCapacity and GaugeCapacityString.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                _isDirty = value;
                NotifyParent();
            }
        }

        #endregion

        #region File and View Fields

        public string Name { get; set; }
        public int PageNumber { get; set; }

        #endregion

        #region OUTPUT DATA

        public double MinCapacity;
        /// <summary>
        /// While dirty this reads as 1.01 whatever was stored: after storing 0.85 and setting
        /// IsDirty the getter gives 1.01, and it gives 0.85 again once IsDirty is cleared.
        /// </summary>
        public double GaugeCapacity
        {
            get
            {
                if (IsDirty)
                {
                    return 1.01;
                }
                else
                {
                    return _gaugeCapacity;
                }
            }
            set { _gaugeCapacity = value; }
        }

        [XmlIgnore()]
        public string GaugeCapacityString
        {
            get
            {
                if (IsDirty)
                {
                    return "UPDATE";
                }
                else
                {
                    return string.Format("{0:0.00}", GaugeCapacity);
                }
            }
        }

        /// <summary>
        /// Kept only in memory; the count is not saved with the connection.
        /// </summary>
        [XmlIgnore()]
        public int NumberOfNoGoods { get; set; }

        #endregion

        #region Connection Values

        // Data Members
        public List<DetailData> DetailDataList { get; set; }

        /// <summary>
        /// Holds the same DetailData objects as DetailDataList, so a change made through a key
        /// here, such as a new shape type, is visible in the saved list.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<EMemberType, DetailData> DetailDataDict { get; set; }

        // Data Members
        public double X { get; set; }
        /// <summary>
        /// Like X, these are plain stored values; nothing in this class reads them.
        /// </summary>
        public double Y { get; set; }
        public double Z { get; set; }
        public double Angle { get; set; }

        /// <summary>
        /// Built fresh on every read: Wide Flange is always offered, and HSS is added only for
        /// BraceToColumn and BraceToColumnBase, so a BeamToGirder connection gets a one-entry
        /// dictionary.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<EShapeType, string> ProjectMemberTypePrimaryDict
        {
            get
            {
                Dictionary<EShapeType, string> shapeType = new Dictionary<EShapeType, string>();
                shapeType.Add(EShapeType.WideFlange, "Wide Flange");

                if (ConnectionType == EJointConfiguration.BraceToColumnBase || ConnectionType == EJointConfiguration.BraceToColumn)
                {
                    shapeType.Add(EShapeType.HollowSteelSection, "HSS");
                }

                return shapeType;
            }
        }

        /// <summary>
        /// These enums and the three preference objects are public fields and so are saved; the
        /// three objects are created by SetupProjectConnection and stay null on a bare instance.
        /// </summary>
        public ESteelCode SteelCode;
        public ECalcMode CalcMode;
        public EBracingType BracingType;
        public ConnectionPreferences ConnectionPreferences;
        public ColumnSplice ColumnSplice;
        public ColumnStiffener ColumnStiffener;

        #endregion


        // Result Data
        public EJointConfiguration ConnectionType
        {
            get
            {
                return _connectionType;
            }
            // Once the dictionary exists, every assignment clears all seven shape names, even when
            // the new configuration equals the old one.
            set
            {
                _connectionType = value;
                if (DetailDataDict != null)
                {
                    /* 
                     * A BF supporting member will need to be resized when changing to then 
                     * from BB, BC, BCB connections. So we change the member types to BF regardless
                     * if they have not changed. 
                     */
                    if (_connectionType == EJointConfiguration.BeamToGirder || _connectionType == EJointConfiguration.BraceVToBeam)
                    {
                        // Goes through the MemberTypePrimary setter, which, if the primary was
                        // HSS, already clears the names and raises its own notices before the
                        // reset below.
                        MemberTypePrimary = EShapeType.WideFlange;
                    }

                    // Each assignment runs a ShapeName setter, so "None" has to be a key of
                    // CommonDataStatic.AllShapes; those setters also raise notices for the
                    // matching enable flags.
                    ShapeNamePrimary = "None";
                    ShapeNameRightBeam = "None";
                    ShapeNameLeftBeam = "None";
                    ShapeNameUpperRight = "None";
                    ShapeNameUpperLeft = "None";
                    ShapeNameLowerRight = "None";
                    ShapeNameLowerLeft = "None";

                    // Passes null rather than one property name; by the usual property-change
                    // convention that asks bindings to refresh everything, which covers the enable
                    // flags and shape lists computed from ConnectionType.
                    OnPropertyChanged(null);
                }
            }
        }

        /// <summary>
        /// The getter reads straight from the dictionary and so fails before SetupProjectConnection
        /// has run, while the setter simply does nothing when the dictionary is null.
        /// </summary>
        public EShapeType MemberTypePrimary
        {
            get { return DetailDataDict[EMemberType.PrimaryMember].ShapeType; }
            set
            {
                if (DetailDataDict != null)
                {
                    // Keeps the old type so names are cleared only on a real change: WideFlange to
                    // HollowSteelSection clears all seven, while assigning WideFlange again keeps
                    // them.
                    EShapeType shapeType = DetailDataDict[EMemberType.PrimaryMember].ShapeType;
                    DetailDataDict[EMemberType.PrimaryMember].ShapeType = value;

                    if (DetailDataDict[EMemberType.PrimaryMember].ShapeType != shapeType)
                    {
                        ShapeNamePrimary = "None";
                        ShapeNameRightBeam = "None";
                        ShapeNameLeftBeam = "None";
                        ShapeNameUpperRight = "None";
                        ShapeNameUpperLeft = "None";
                        ShapeNameLowerRight = "None";
                        ShapeNameLowerLeft = "None";
                    }
                    // Raised whether or not the type changed, so the primary shape list and name
                    // refresh after every assignment.
                    OnPropertyChanged("ShapeListPrimary");
                    OnPropertyChanged("ShapeNamePrimary");

                }
            }
        }

        /// <summary>
        /// Unlike the primary member, changing a beam or brace type leaves its shape name as it
        /// was; the shape-list notice is raised even when the dictionary is null. The five setters
        /// below follow the same pattern.
        /// </summary>
        public EShapeType MemberTypeRightBeam
        {
            get { return DetailDataDict[EMemberType.RightBeam].ShapeType; }
            set
            {
                if (DetailDataDict != null)
                {
                    DetailDataDict[EMemberType.RightBeam].ShapeType = value;
                }
                OnPropertyChanged("ShapeListRightBeam");
            }
        }

        public EShapeType MemberTypeLeftBeam
        {
            get { return DetailDataDict[EMemberType.LeftBeam].ShapeType; }
            set
            {
                if (DetailDataDict != null)
                {
                    DetailDataDict[EMemberType.LeftBeam].ShapeType = value;
                }
                OnPropertyChanged("ShapeListLeftBeam");
            }
        }

        public EShapeType MemberTypeUpperRight
        {
            get { return DetailDataDict[EMemberType.UpperRight].ShapeType; }
            set
            {
                if (DetailDataDict != null)
                {
                    DetailDataDict[EMemberType.UpperRight].ShapeType = value;
                }
                OnPropertyChanged("ShapeListUpperRight");
            }
        }

        public EShapeType MemberTypeUpperLeft
        {
            get { return DetailDataDict[EMemberType.UpperLeft].ShapeType; }
            set
            {
                if (DetailDataDict != null)
                {
                    DetailDataDict[EMemberType.UpperLeft].ShapeType = value;
                }
                OnPropertyChanged("ShapeListUpperLeft");
            }
        }

        public EShapeType MemberTypeLowerRight
        {
            get { return DetailDataDict[EMemberType.LowerRight].ShapeType; }
            set
            {
                if (DetailDataDict != null)
                {
                    DetailDataDict[EMemberType.LowerRight].ShapeType = value;
                }
                OnPropertyChanged("ShapeListLowerRight");
            }
        }

        public EShapeType MemberTypeLowerLeft
        {
            get { return DetailDataDict[EMemberType.LowerLeft].ShapeType; }
            set
            {
                if (DetailDataDict != null)
                {
                    DetailDataDict[EMemberType.LowerLeft].ShapeType = value;
                }
                OnPropertyChanged("ShapeListLowerLeft");
            }
        }

        /// <summary>
        /// Recomputed on each read by ListMethods.GetShearDict from the configuration, every
        /// member's detail and the left beam's detail; never saved.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<EShearCarriedBy, string> DictShearCarriedByLeftBeam
        {
            get
            {
                return ListMethods.GetShearDict(ConnectionType, DetailDataDict, DetailDataDict[EMemberType.LeftBeam]);
            }
        }

        [XmlIgnore()]
        public Dictionary<EShearCarriedBy, string> DictShearCarriedByRightBeam
        {
            get
            {
                return ListMethods.GetShearDict(ConnectionType, DetailDataDict, DetailDataDict[EMemberType.RightBeam]);
            }
        }

        /// <summary>
        /// Also passes the right beam's current ShearConnection, so the dictionary is computed with
        /// that choice as it stands at the moment of reading; it is rebuilt on every read.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<EMomentCarriedBy, string> DictMomentCarriedByRightBeam
        {
            get
            {
                return ListMethods.GetMomentDict(ConnectionType, DetailDataDict, DetailDataDict[EMemberType.RightBeam],
                                                  DetailDataDict[EMemberType.RightBeam].ShearConnection, false, false);
            }
        }

        [XmlIgnore()]
        public Dictionary<EMomentCarriedBy, string> DictMomentCarriedByLeftBeam
        {
            get
            {
                return ListMethods.GetMomentDict(ConnectionType, DetailDataDict, DetailDataDict[EMemberType.LeftBeam],
                                                  DetailDataDict[EMemberType.LeftBeam].ShearConnection, false, false);
            }
        }

        #region Shape Lists For Combo Box

        /// <summary>
        /// Primary shapes: a wide flange list for BraceVToBeam, ColumnSplice and BeamToGirder; for
        /// the two brace-to-column cases the list follows MemberTypePrimary, so HollowSteelSection
        /// gives the HSS list.
        /// </summary>
        [XmlIgnore()]
        public List<string> ShapeListPrimary
        {
            get
            {
                switch (ConnectionType)
                {
                    case EJointConfiguration.BraceVToBeam:
                    case EJointConfiguration.ColumnSplice:
                    case EJointConfiguration.BeamToGirder:
                        return ShapeList(EShapeType.WideFlange);
                    case EJointConfiguration.BraceToColumn:
                    case EJointConfiguration.BraceToColumnBase:
                        {
                            if (MemberTypePrimary == EShapeType.WideFlange)
                            {
                                return ShapeList(EShapeType.WideFlange);
                            }
                            else
                            {
                                return ShapeList(EShapeType.HollowSteelSection);
                            }
                        }
                }
                // Any other configuration, such as BeamSplice or BeamToHSSColumn, gets a list
                // holding only "None".
                return new List<string> { "None" };

            }
        }

        /// <summary>
        /// The beam and brace lists follow each member's own type alone, with no check of the
        /// connection type.
        /// </summary>
        [XmlIgnore()]
        public List<string> ShapeListRightBeam
        {
            get { return ShapeList(MemberTypeRightBeam); }
        }

        [XmlIgnore()]
        public List<string> ShapeListLeftBeam
        {
            get { return ShapeList(MemberTypeLeftBeam); }
        }

        [XmlIgnore()]
        public List<string> ShapeListUpperRight
        {

            get { return ShapeList(MemberTypeUpperRight); }
        }

        [XmlIgnore()]
        public List<string> ShapeListUpperLeft
        {
            get { return ShapeList(MemberTypeUpperLeft); }
        }

        [XmlIgnore()]
        public List<string> ShapeListLowerRight
        {
            get { return ShapeList(MemberTypeLowerRight); }
        }

        [XmlIgnore()]
        public List<string> ShapeListLowerLeft
        {
            get { return ShapeList(MemberTypeLowerLeft); }
        }

        /// <summary>
        /// Asks ShapesFilteredDicts for shapes of the given type in the current
        /// CommonDataStatic.Units with an empty filter string, and copies each entry's Name, in
        /// enumeration order, into a new list on every call.
        /// </summary>
        public List<string> ShapeList(EShapeType shapeType)
        {
            List<string> list = new List<string>();
            foreach (var sec in ShapesFilteredDicts.ShapesFiltered(string.Empty, shapeType, CommonDataStatic.Units))
            {
                list.Add(sec.Value.Name);
            }
            return list;
        }

        #endregion

        #region Shape Names

        /// <summary>
        /// The getter reads the current DetailData's shape name; the setter ignores null, leaving
        /// the shape as it was, but still raises the notice, and any other value has to be a key of
        /// CommonDataStatic.AllShapes.
        /// </summary>
        [XmlIgnore()]
        public string ShapeNamePrimary
        {
            get
            {
                return DetailDataDict[EMemberType.PrimaryMember].Shape.Name;
            }
            set
            {
                if (value != null)
                {
                    DetailDataDict[EMemberType.PrimaryMember].Shape = (CommonDataStatic.AllShapes[value ?? "None"]);
                }
                OnPropertyChanged("ShapeNamePrimary");
            }
        }

        /// <summary>
        /// Besides its own name, notifies IsEnabledRightBeam and both right brace flags, so views
        /// bound to those refresh when the right beam's shape changes.
        /// </summary>
        [XmlIgnore()]
        public string ShapeNameRightBeam
        {
            get
            {
                return DetailDataDict[EMemberType.RightBeam].Shape.Name;
            }
            set
            {
                if (value != null)
                {
                    DetailDataDict[EMemberType.RightBeam].Shape = (CommonDataStatic.AllShapes[value ?? "None"]);
                }

                OnPropertyChanged("IsEnabledRightBeam");
                OnPropertyChanged("ShapeNameRightBeam");
                OnPropertyChanged("IsUpperRightBraceEnabled");
                OnPropertyChanged("IsLowerRightBraceEnabled");
            }
        }

        /// <summary>
        /// Mirrors the right beam setter for the left side, notifying IsEnabledLeftBeam and both
        /// left brace flags.
        /// </summary>
        [XmlIgnore()]
        public string ShapeNameLeftBeam
        {
            get
            {
                return DetailDataDict[EMemberType.LeftBeam].Shape.Name;
            }
            set
            {
                if (value != null)
                {
                    DetailDataDict[EMemberType.LeftBeam].Shape = (CommonDataStatic.AllShapes[value ?? "None"]);
                }

                OnPropertyChanged("IsEnabledLeftBeam");
                OnPropertyChanged("ShapeNameLeftBeam");
                OnPropertyChanged("IsUpperLeftBraceEnabled");
                OnPropertyChanged("IsLowerLeftBraceEnabled");
            }
        }

        /// <summary>
        /// The four brace setters notify only their own IsEnabled flag and their own name.
        /// </summary>
        [XmlIgnore()]
        public string ShapeNameUpperRight
        {
            get
            {
                return DetailDataDict[EMemberType.UpperRight].Shape.Name;
            }
            set
            {
                if (value != null)
                {
                    DetailDataDict[EMemberType.UpperRight].Shape = (CommonDataStatic.AllShapes[value ?? "None"]);
                }
                OnPropertyChanged("IsEnabledUpperRight");
                OnPropertyChanged("ShapeNameUpperRight");
            }
        }

        [XmlIgnore()]
        public string ShapeNameUpperLeft
        {
            get
            {
                return DetailDataDict[EMemberType.UpperLeft].Shape.Name;
            }
            set
            {
                if (value != null)
                {
                    DetailDataDict[EMemberType.UpperLeft].Shape = (CommonDataStatic.AllShapes[value ?? "None"]);
                }

                OnPropertyChanged("IsEnabledUpperLeft");
                OnPropertyChanged("ShapeNameUpperLeft");
            }
        }

        [XmlIgnore()]
        public string ShapeNameLowerRight
        {
            get
            {
                return DetailDataDict[EMemberType.LowerRight].Shape.Name;
            }
            set
            {
                if (value != null)
                {
                    DetailDataDict[EMemberType.LowerRight].Shape = (CommonDataStatic.AllShapes[value ?? "None"]);
                }
                OnPropertyChanged("IsEnabledLowerRight");
                OnPropertyChanged("ShapeNameLowerRight");
            }
        }

        [XmlIgnore()]
        public string ShapeNameLowerLeft
        {
            get
            {
                return DetailDataDict[EMemberType.LowerLeft].Shape.Name;
            }
            set
            {
                if (value != null)
                {
                    DetailDataDict[EMemberType.LowerLeft].Shape = (CommonDataStatic.AllShapes[value ?? "None"]);
                }

                OnPropertyChanged("IsEnabledLowerLeft");
                OnPropertyChanged("ShapeNameLowerLeft");
            }
        }

        #endregion

        #region Connection XAML enable or disable based on connectionType

        /// <summary>
        /// Shows the beam for every configuration except BraceToColumnBase; IsLeftBeamEnabled below
        /// applies the same rule.
        /// </summary>
        [XmlIgnore()]
        public bool IsRightBeamEnabled
        {
            get
            {
                if (ConnectionType != EJointConfiguration.BraceToColumnBase)
                {
                    return true;
                }
                return false;
            }
        }

        [XmlIgnore()]
        public bool IsLeftBeamEnabled
        {
            get
            {
                if (ConnectionType != EJointConfiguration.BraceToColumnBase)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True for four configurations, BeamToHSSColumn, BraceToColumn, BraceToColumnBase and
        /// BraceVToBeam; any other, such as BeamToGirder or BeamSplice, gives false. The upper left
        /// flag uses the same rule.
        /// </summary>
        [XmlIgnore()]
        public bool IsUpperRightBraceEnabled
        {
            get
            {
                if (ConnectionType == EJointConfiguration.BeamToHSSColumn || ConnectionType == EJointConfiguration.BraceToColumn)
                {
                    return true;
                }
                else if (ConnectionType == EJointConfiguration.BraceToColumnBase || ConnectionType == EJointConfiguration.BraceVToBeam)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        [XmlIgnore()]
        public bool IsUpperLeftBraceEnabled
        {
            get
            {
                if (ConnectionType == EJointConfiguration.BeamToHSSColumn || ConnectionType == EJointConfiguration.BraceToColumn)
                {
                    return true;
                }
                else if (ConnectionType == EJointConfiguration.BraceToColumnBase || ConnectionType == EJointConfiguration.BraceVToBeam)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The lower braces allow only BeamToHSSColumn and BraceToColumn, so BraceToColumnBase and
        /// BraceVToBeam show the upper braces alone.
        /// </summary>
        [XmlIgnore()]
        public bool IsLowerRightBraceEnabled
        {
            get
            {
                if (ConnectionType == EJointConfiguration.BeamToHSSColumn || ConnectionType == EJointConfiguration.BraceToColumn)
                {
                    return true;
                }
                return false;
            }
        }

        [XmlIgnore()]
        public bool IsLowerLeftBraceEnabled
        {
            get
            {
                if (ConnectionType == EJointConfiguration.BeamToHSSColumn || ConnectionType == EJointConfiguration.BraceToColumn)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Hidden only for BeamSplice and ColumnSplice; ShapeListPrimary still returns a wide
        /// flange list for ColumnSplice.
        /// </summary>
        [XmlIgnore()]
        public bool IsPrimaryMemberEnabled
        {
            get
            {
                if (ConnectionType != EJointConfiguration.BeamSplice && ConnectionType != EJointConfiguration.ColumnSplice)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the member's own IsActive state, unlike IsRightBeamEnabled, which depends only on
        /// ConnectionType; the ShapeName setters raise the notices for these flags.
        /// </summary>
        [XmlIgnore()]
        public bool IsEnabledRightBeam
        {
            get
            {
                return DetailDataDict[EMemberType.RightBeam].IsActive;
            }
        }

        [XmlIgnore()]
        public bool IsEnabledLeftBeam
        {
            get
            {
                return DetailDataDict[EMemberType.LeftBeam].IsActive;
            }
        }

        [XmlIgnore()]
        public bool IsEnabledUpperRight
        {
            get
            {
                return DetailDataDict[EMemberType.UpperRight].IsActive;
            }
        }

        [XmlIgnore()]
        public bool IsEnabledUpperLeft
        {
            get
            {
                return DetailDataDict[EMemberType.UpperLeft].IsActive;
            }
        }

        [XmlIgnore()]
        public bool IsEnabledLowerRight
        {
            get
            {
                return DetailDataDict[EMemberType.LowerRight].IsActive;
            }
        }

        [XmlIgnore()]
        public bool IsEnabledLowerLeft
        {
            get
            {
                return DetailDataDict[EMemberType.LowerLeft].IsActive;
            }
        }



        #endregion

    }
}
