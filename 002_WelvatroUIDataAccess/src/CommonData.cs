/*
 * Serves the UI as one object for the open joint and its report. Most shared settings are
 * pass-through properties over CommonDataStatic or the preferences, so every CommonData instance
 * sees and changes the same units, preferences, joint and member data; the member selection, file
 * details and report lists live in the instance. The column splice, column stiffener and seismic
 * settings are created lazily on first read. Members are reached through MemberType, so
 * SelectedMember and the gusset flags follow whichever member is selected at the time of the call.
 */
using System.Collections.Generic;
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    /// <summary>
    /// The state of the open joint and its report. Values the program keeps in one place are read
    /// and written through to it: units, preferences and the joint in CommonDataStatic, steel code
    /// and calc mode in the preferences, the gusset flags on the selected member.
    /// </summary>
    public class CommonData : INotifyPropertyChangedWelvatro
    {
        /// <summary>
        /// Null until first read or set; the getters below fill them.
        /// </summary>
        private ColumnSplice _columnSplice;
        private ColumnStiffener _columnStiffener;
        private SeismicSettings _seismicSettings;

        #region Constructor

        public CommonData()
        {
            // Both helpers receive this instance while the constructor is still running, before
            // CompleteMemberList has been assigned.
            CommonNumbers = new CommonNumbers(this);
            CommonStrings = new CommonStrings(this);
            // Names all seven member types of a joint for display; it does not say which of them
            // DetailDataDict actually holds.
            CompleteMemberList = new Dictionary<EMemberType, string>
            {
                { EMemberType.PrimaryMember, "Primary Member" },
                { EMemberType.RightBeam, "Right Beam" },
                { EMemberType.LeftBeam, "Left Beam" },
                { EMemberType.UpperRight, "Upper Right Brace" },
                { EMemberType.LowerRight, "Lower Right Brace" },
                { EMemberType.UpperLeft, "Upper Left Brace" },
                { EMemberType.LowerLeft, "Lower Left Brace" }
            };
        }

        #endregion

        #region Shared settings

        /// <summary>
        /// Setting this changes CommonDataStatic.Units for the whole program, which decides among
        /// other things which bolt Preferences.DefaultBolt returns and which way
        /// NumberConversion.RoundAndConvert converts.
        /// </summary>
        public EUnit Units
        {
            get { return CommonDataStatic.Units; }
            set { CommonDataStatic.Units = value; }
        }

        public Preferences Preferences
        {
            get { return CommonDataStatic.Preferences; }
            set { CommonDataStatic.Preferences = value; }
        }

        /// <summary>
        /// Read-only here; changing the steel code or calc mode means changing Preferences.
        /// </summary>
        public ESteelCode SteelCode => Preferences.SteelCode;

        public ECalcMode CalcMode => Preferences.CalcMode;

        public Dictionary<string, Weld> WeldDict => CommonDataStatic.WeldDict;

        public ELicenseType LicenseType => CommonDataStatic.LicenseType;

        public bool LicenseMinimumNext => CommonDataStatic.LicenseMinimumNext;

        public CommonNumbers CommonNumbers { get; }

        public CommonStrings CommonStrings { get; }

        #endregion

        #region Joint

        public EJointConfiguration BeamToColumnType
        {
            get { return CommonDataStatic.BeamToColumnType; }
            set { CommonDataStatic.BeamToColumnType = value; }
        }

        public EJointConfiguration JointConfig => BeamToColumnType;

        public Dictionary<EMemberType, DetailData> DetailDataDict
        {
            get { return CommonDataStatic.DetailDataDict; }
            set { CommonDataStatic.DetailDataDict = value; }
        }

        /// <summary>
        /// The type of the member being edited; SelectedMember is that member.
        /// </summary>
        public EMemberType MemberType { get; set; }

        /// <summary>
        /// Indexes the dictionary directly, so it throws KeyNotFoundException when DetailDataDict
        /// has no entry for the current MemberType.
        /// </summary>
        public DetailData SelectedMember => DetailDataDict[MemberType];

        public Dictionary<EMemberType, string> CompleteMemberList { get; }

        public bool IsPrimaryMemberOutOfPlane => MiscMethods.IsPrimaryMemberOutOfPlane;

        /// <summary>
        /// Reads and writes the gusset of whichever member is selected now; set MemberType first to
        /// reach another member's gusset.
        /// </summary>
        public bool BeamSideFreeEdgeX_User
        {
            get { return SelectedMember.BraceConnect.Gusset.BeamSideFreeEdgeX_User; }
            set { SelectedMember.BraceConnect.Gusset.BeamSideFreeEdgeX_User = value; }
        }

        public bool ColumnSideFreeEdgeY_User
        {
            get { return SelectedMember.BraceConnect.Gusset.ColumnSideFreeEdgeY_User; }
            set { SelectedMember.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = value; }
        }

        /// <summary>
        /// The joint's shared parts, made on first use from the preferences then loaded.
        /// </summary>
        public ColumnSplice ColumnSplice
        {
            // On first read this builds a new part from the current preferences; SeismicSettings
            // in particular copies Preferences.DefaultBolt, so the preferences and units must be
            // set before that first read. Assigning null makes the next read build a fresh one.
            get { return _columnSplice ??= new ColumnSplice(); }
            set { _columnSplice = value; }
        }

        public ColumnStiffener ColumnStiffener
        {
            get { return _columnStiffener ??= new ColumnStiffener(); }
            set { _columnStiffener = value; }
        }

        public SeismicSettings SeismicSettings
        {
            get { return _seismicSettings ??= new SeismicSettings(); }
            set { _seismicSettings = value; }
        }

        #endregion

        #region Files

        public ProjectFileStructure ProjectFileStructure { get; set; }

        public string CurrentFileName { get; set; }

        public string StatusBarNotice { get; set; }

        public List<DimensionData> DimensionData { get; set; }

        public string CameraData { get; set; }

        #endregion

        #region Report

        public bool IsCalcFirstPass { get; set; }

        public int NumberOfNoGoods { get; set; }

        /// <summary>
        /// The report collections start empty rather than null, so they can be appended to without
        /// a null check.
        /// </summary>
        public List<ReportLine> DetailReportLineList { get; set; } = new List<ReportLine>();

        public List<string> ReportCapacityCheckList { get; set; } = new List<string>();

        public List<double> ReportCapacityResultList { get; set; } = new List<double>();

        public List<MethodCall> ReportCapacityMethodList { get; set; } = new List<MethodCall>();

        public List<MethodCall> ReportMethodList { get; set; } = new List<MethodCall>();

        public Dictionary<string, int> ReportLineOrdinalDict { get; set; } = new Dictionary<string, int>();

        public List<string> ReportBookmarkList { get; set; } = new List<string>();

        public List<string> ReportHighlightList { get; set; } = new List<string>();

        public List<string> ReportNoGoodListForHTML { get; set; } = new List<string>();

        public Dictionary<string, string> ReportCommentList { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Overrides are keyed by string; ReportOverride.LineId holds the line's StableId.
        /// </summary>
        public Dictionary<string, ReportOverride> ReportOverrideDict { get; set; } = new Dictionary<string, ReportOverride>();

        /// <summary>
        /// The fonts offered for reports, where they are installed.
        /// </summary>
        public List<string> ReportFontListToCheck { get; } = new List<string> { "Arial", "Calibri", "Segoe UI", "Tahoma", "Times New Roman", "Verdana", "DejaVu Sans" };

        #endregion
    }
}
