/*
 * Produces the text shown beside calculations and controls: factor expressions, strength labels,
 * member names for the joint type and tooltips. Each value is rebuilt from the shared CommonData
 * and the CommonDataStatic flags on every read. The factor strings follow the same ASD and FEMA
 * branches as CommonNumbers, so changing a factor on one side needs the matching change on the
 * other.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    public class CommonStrings
    {
        #region Fields

        /// <summary>
        /// Nothing is copied at construction; later changes to CalcMode, BeamToColumnType or the
        /// selected member change the text the getters return.
        /// </summary>
        CommonData _data;

        #endregion

        #region Constructor
        public CommonStrings( CommonData data )
        {
            _data = data;
        }
        #endregion

        #region Properties

        #region PHI

        /// <summary>
        /// Checks only CalcMode, so FEMA mode under ASD still shows "(1 / FS)" while the FIOMEGA
        /// strings below show their plain 0.9, 0.75, 1.0 or 0.95 values.
        /// </summary>
        public string PHI
        {
            get
            {
                if (_data.Preferences.CalcMode == ECalcMode.ASD)
                {
                    return "(1 / FS)";
                }
                return "Φ";
            }
        }
        #endregion

        #region SC_FACTOR

        public string SC_FACTOR
        {
            get
            {
                // Every steel code offered is an AISC edition.
                if (!CommonDataStatic.IsFema)
                {
                    return "1.25";
                }
                return "(1 / 0.9)";
            }
        }
        #endregion

        #region FIOMEGA0_9

        public string FIOMEGA0_9
        {
            get
            {
                // ASD text is written as one over the safety factor; CommonNumbers.FIOMEGA0_9
                // evaluates this same expression to 0.5988.
                if ((_data.Preferences.CalcMode == ECalcMode.ASD) && (!CommonDataStatic.IsFema))
                {
                    return "(1 / 1.67)";
                }
                return "0.9";
            }
        }
        #endregion

        #region FIOMEGA0_75

        public string FIOMEGA0_75
        {
            get
            {
                // "(1 / 2.0)" pairs with the 0.5 returned by CommonNumbers.FIOMEGA0_75.
                if ((_data.Preferences.CalcMode == ECalcMode.ASD) && (!CommonDataStatic.IsFema))
                {
                    return "(1 / 2.0)";
                }
                return "0.75";
            }
        }
        #endregion

        #region FIOMEGA1_0

        public string FIOMEGA1_0
        {
            get
            {
                // "(1 / 1.50)" pairs with 0.6667 from CommonNumbers.FIOMEGA1_0.
                if ((_data.Preferences.CalcMode == ECalcMode.ASD) && (!CommonDataStatic.IsFema))
                {
                    return "(1 / 1.50)";
                }
                return "1.0";
            }
        }
        #endregion

        #region FIOMEGA0_95
        
        public string FIOMEGA0_95
        {
            get
            {
                if ((_data.Preferences.CalcMode == ECalcMode.ASD) && (!CommonDataStatic.IsFema))
                {
                    return "(1 / 1.58)";
                }
                return "0.95";
            }
        }
        #endregion

        #region DES_OR_ALLOWABLE
        
        public string DES_OR_ALLOWABLE
        {
            get
            {
                // Like PHI, this label depends on CalcMode alone and not on IsFema.
                if (_data.Preferences.CalcMode == ECalcMode.ASD)
                {
                    return "Allowable";
                }
                return "Design";
            }
        }
        #endregion

        #region DES_OR_ALLOWABLE_STRENGTH
        
        public string DES_OR_ALLOWABLE_STRENGTH
        {
            get
            {
                if (_data.Preferences.CalcMode == ECalcMode.ASD)
                {
                    return "Allowable Strength";
                }
                return "Design Strength";
            }
        }
        #endregion

        #region MEMBER_COLUMN_OR_BEAM

        public string MEMBER_COLUMN_OR_BEAM
        {
            get
            {
                // Only BeamToGirder names the supporting member a girder; every other
                // configuration, ColumnSplice included, falls through to "Column".
                switch (_data.BeamToColumnType)
                {
                    case EJointConfiguration.BeamToGirder:
                    return "Girder";
                }
                return "Column";
            }
        }
        #endregion

        #region MEMBER_RIGHT_SIDE_BEAM
        
        public string MEMBER_RIGHT_SIDE_BEAM
        {
            get
            {
                // In a column splice both members are columns, so the right side reads as the top
                // column here and the left side as the bottom; other configurations keep beam
                // wording.
                if (_data.BeamToColumnType == EJointConfiguration.ColumnSplice)
                {
                    return "Top Column";
                }

                return "Right Side Beam";
            }
        }
        #endregion

        #region MEMBER_LEFT_SIDE_BEAM
        public string MEMBER_LEFT_SIDE_BEAM
        {
            get
            {
                if (_data.BeamToColumnType == EJointConfiguration.ColumnSplice)
                {
                    return "Bottom Column";
                }

                return "Left Side Beam";
            }
        }
        #endregion

        #region TOOLTIP_NOT_AVAILABLE_IN_STANDARD   

        public string TOOLTIP_NOT_AVAILABLE_IN_STANDARD
        {  
            get
            {
                // When LicenseMinimumNext is true the result is null rather than empty text;
                // otherwise the message embeds ConstString.CURRENT_LICENSE.
                if (!CommonDataStatic.LicenseMinimumNext)
                {
                    return "Not available with " + ConstString.CURRENT_LICENSE + " License";
                }

                return null;
            }
        }
        #endregion

        #region TOOLTIP_WORKPOINT_NOT_AVAILABLE

        public string TOOLTIP_WORKPOINT_NOT_AVAILABLE
        {
            get
            {
                // Fixed text that reads no state, so callers decide when the restriction applies.
                return "W.P. distance to end of brace dimension must be edited before other gusset dimensional edits.";
            }
        }

        #endregion

        #region TOOLTIP_MOMENT_NOT_AVAILABLE

        public string TOOLTIP_MOMENT_NOT_AVAILABLE
        {
            get
            {
                // Conflict when the selected member's depth plus its bottom moment flange plate
                // thickness exceeds the primary member's depth less its k distance; e.g. 18 + 0.5
                // > 21 - 1.5 is false, so no warning. Only checked for straight girders, and it
                // needs a PrimaryMember entry in DetailDataDict.
                if (_data.BeamToColumnType == EJointConfiguration.BeamToGirder && 
                    _data.SelectedMember.Shape.d + _data.SelectedMember.WinConnect.MomentFlangePlate.BottomThickness >
                    _data.DetailDataDict[EMemberType.PrimaryMember].Shape.d - _data.DetailDataDict[EMemberType.PrimaryMember].Shape.kdet) // Check for conflict with beam k zone.
                {
                    return "Beam moment connection conflicts with Girder k zone.";
                }

                // Returns empty text when there is no conflict, unlike the null from
                // TOOLTIP_NOT_AVAILABLE_IN_STANDARD; the && stops early for other joint types, so
                // SelectedMember and DetailDataDict are then not read.
                return string.Empty; 
            }
        }
        #endregion

        #endregion
    }
}
