/*
 * Supplies steel connection design helpers that work on a shared CommonData and its DetailData
 * members. Some methods are pure lookups: rolled edge, bolt pretension, angle gages, staggered
 * gage, fillet encroachment, expected yield factor, minimum weld and rounding. Others change the
 * passed objects in place: bolt slot labels, beam copes, default welds and default shear and
 * moment connections. The member predicates read DetailDataDict by EMemberType key, and most
 * expect every key they name to be present, since the dictionary indexer throws on a missing key.
 * Global settings come from CommonDataStatic. The two slope checks show a modal warning and return
 * the previous value when input is rejected.
 */
using Welvatro.Data;
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Linq;
using System.Windows;

namespace Welvatro.UI.DataAccess
{
    /// <summary>
    /// Holds no state of its own. Every result depends only on the arguments and on CommonData,
    /// CommonDataStatic and the DetailData objects reached through them, so calls can come in any
    /// order except where a method reads values another one writes, such as the slot labels or the
    /// EndSetbackInternal set during cope calculation.
    /// </summary>
    public static class CommonMethods
    {
        #region Public Methods

        /// <summary>
        /// Returns the rolled edge based on the bolt size.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="bolt"></param>
        /// <returns></returns>
        public static double RolledEdge(CommonData data, Bolt bolt)
        {
            // Stays 0 for any unit value other than US or Metric. An oversize Eincr can
            // still be added to that 0.
            double result = 0;
            // The base edge is chosen by unit system and bolt size band. Only the metric path
            // rounds, and the oversize increment is added after the switch, so it is never
            // rounded.
            switch (data.Units)
            {
                case EUnit.US:
                    // US example: a 0.75 bolt gives 0.75 + 0.25 = 1.0, a 1.125 bolt gives 1.125 +
                    // 0.375 = 1.5, and a 1.5 bolt falls to the last branch and gives 1.25 x 1.5 =
                    // 1.875. The bands use <=, so a bolt of exactly 1 takes the first branch.
                    if (bolt.BoltSize <= 1)
                        result = bolt.BoltSize + 0.25;
                    else if (bolt.BoltSize <= 1.25)
                        result = bolt.BoltSize + 0.375;
                    else
                        result = 1.25 * bolt.BoltSize;
                    break;
                case EUnit.Metric:
                    // Metric example: a 20 bolt gives 26, a 27 bolt gives 34 and a 36 bolt gives
                    // 46. Sizes above 36 use 1.25 x d, which can be fractional, for example 42
                    // gives 52.5.
                    if (bolt.BoltSize <= 24)
                        result = bolt.BoltSize + 6;
                    else if (bolt.BoltSize <= 27)
                        result = bolt.BoltSize + 7;
                    else if (bolt.BoltSize <= 30)
                        result = bolt.BoltSize + 8;
                    else if (bolt.BoltSize <= 36)
                        result = bolt.BoltSize + 10;
                    else
                        result = 1.25 * bolt.BoltSize;

                    // Rounding happens only here, inside the metric case, so US values keep their
                    // fractional edge distances such as 1.875.
                    result = NumberConversion.RoundWholeUp(result);
                    break;
            }

            // The increment is added for OVS holes only, and it is added to the already rounded
            // metric value.
            if (bolt.HoleType == EBoltHoleType.OVS)
                result += bolt.Eincr;

            return result;
        }

        /// <summary>
        /// Returns the pretentioning based on the bolt size.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="bolt"></param>
        /// <returns></returns>
        internal static double Pretension(CommonData data, Bolt bolt)
        {
            // Stays 0 when no band matches. That covers a US bolt above 1.51, a metric bolt above
            // 36 and a metric bolt of any ASTM type other than A325 or A490.
            double result = 0;
            // In the imperial table, A325 bolts over 1 in take the larger value from AISC14 on and
            // the smaller value under AISC13. The A490 values do not depend on the code.
            bool isAISC = CommonDataStatic.Preferences.SteelCode >= ESteelCode.AISC14;

            // Any unit value other than US takes the metric branch below, so the else block covers
            // more than Metric alone.
            if (data.Units == EUnit.US)
            {
                // Each band limit sits a little above a nominal size, so small floating error in
                // BoltSize still lands in the intended band. In the US branch, any ASTM type that
                // is not A325 takes the second value of the pair, not only A490. Example: an A325
                // bolt of 1.125 gives 64 when isAISC is true and 56 when it is not.
                if (bolt.BoltSize <= 0.51)  
                    result = bolt.ASTMType == EBoltASTM.A325 ? 12 : 15;
                else if (bolt.BoltSize <= 0.626)  
                    result = bolt.ASTMType == EBoltASTM.A325 ? 19 : 24;
                else if (bolt.BoltSize <= 0.76)  
                    result = bolt.ASTMType == EBoltASTM.A325 ? 28 : 35;
                else if (bolt.BoltSize <= 0.876)  
                    result = bolt.ASTMType == EBoltASTM.A325 ? 39 : 49;
                else if (bolt.BoltSize <= 1.01)  
                    result = bolt.ASTMType == EBoltASTM.A325 ? 51 : 64;
                else if (bolt.BoltSize <= 1.126) 
                    result = bolt.ASTMType == EBoltASTM.A325 ? isAISC ? 64 : 56 : 80;
                else if (bolt.BoltSize <= 1.26) 
                    result = bolt.ASTMType == EBoltASTM.A325 ? isAISC ? 81 : 71 : 102;
                else if (bolt.BoltSize <= 1.376) 
                    result = bolt.ASTMType == EBoltASTM.A325 ? isAISC ? 97 : 85 : 121;
                else if (bolt.BoltSize <= 1.51) 
                    result = bolt.ASTMType == EBoltASTM.A325 ? isAISC ? 118 : 103 : 148;
            }
            else
            {
                // Unlike the US branch, the metric table lists A325 and A490 explicitly. Any other
                // ASTM type gets 0 through the default case.
                switch (bolt.ASTMType)
                {
                    case EBoltASTM.A325:
                    case EBoltASTM.A490:
                        // Example: an A325 bolt of 20 gives 142 and an A490 bolt of 20 gives 179,
                        // both multiplied by 1000 below, giving 142000 and 179000.
                        if (bolt.BoltSize <= 16)  
                            result = bolt.ASTMType == EBoltASTM.A325 ? 91 : 114;
                        else if (bolt.BoltSize <= 20)  
                            result = bolt.ASTMType == EBoltASTM.A325 ? 142 : 179;
                        else if (bolt.BoltSize <= 22)  
                            result = bolt.ASTMType == EBoltASTM.A325 ? 176 : 221;
                        else if (bolt.BoltSize <= 24)  
                            result = bolt.ASTMType == EBoltASTM.A325 ? 205 : 257;
                        else if (bolt.BoltSize <= 27)  
                            result = bolt.ASTMType == EBoltASTM.A325 ? 267 : 334;
                        else if (bolt.BoltSize <= 30)  
                            result = bolt.ASTMType == EBoltASTM.A325 ? 326 : 408;
                        else if (bolt.BoltSize <= 36)  
                            result = bolt.ASTMType == EBoltASTM.A325 ? 475 : 595;
                        break;
                    default:
                        result = 0;
                        break;
                }
                // The scaling applies to every metric result, including the 0 from the default
                // case, which stays 0.
                result *= 1000;
            }

            // Callers cannot tell an unmatched size or type from a real value by anything other
            // than the 0 result.
            return result;
        }

        /// <summary>
        /// Returns the active bolt based on the member sub type.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="subType"></param>
        /// <returns></returns>
        public static Bolt GetCurrentBolt(CommonData data, EMemberSubType subType)
        {
            // A column splice has one bolt, so subType is ignored and the splice bolt is returned
            // even for gusset or moment requests.
            if (data.BeamToColumnType == EJointConfiguration.ColumnSplice)
                return data.ColumnSplice.Bolt;

            // The beam-side and support-side subtypes share a branch. Inside it, subType decides
            // which of the two bolts to return when the connection has one bolt per side.
            switch (subType)
            {
                case EMemberSubType.BoltShearBeam:
                case EMemberSubType.BoltShearSupport:
                    // Shear connection types not listed here, such as SinglePlateExtended, fall
                    // out of this switch and reach the null return at the end.
                    switch (data.SelectedMember.ShearConnection)
                    {
                        // A clip angle has separate bolts on the beam web and on the outstanding
                        // leg at the support. BoltShearSupport takes the second.
                        case EShearCarriedBy.ClipAngle:
                            if (subType == EMemberSubType.BoltShearBeam)
                                return data.SelectedMember.WinConnect.ShearClipAngle.BoltWebOnBeam;
                            else
                                return data.SelectedMember.WinConnect.ShearClipAngle.BoltOslOnSupport;
                        case EShearCarriedBy.EndPlate:
                            return data.SelectedMember.WinConnect.ShearEndPlate.Bolt;
                        case EShearCarriedBy.Seat:
                            return data.SelectedMember.WinConnect.ShearSeat.Bolt;
                        case EShearCarriedBy.SinglePlate:
                            return data.SelectedMember.WinConnect.ShearWebPlate.Bolt;
                        case EShearCarriedBy.Tee:
                            if (subType == EMemberSubType.BoltShearBeam)
                                return data.SelectedMember.WinConnect.ShearWebTee.BoltWebOnStem;
                            else
                                return data.SelectedMember.WinConnect.ShearWebTee.BoltOslOnFlange;
                    }
                    // Reached only when the shear type matched no case. Control then goes to the
                    // final null return.
                    break;
                // Moment connections follow the same pattern. Angles and Tee have separate beam
                // and column bolts, while DirectlyWelded, EndPlate and FlangePlate share one bolt
                // for both subtypes.
                case EMemberSubType.BoltMomentBeam:
                case EMemberSubType.BoltMomentSupport:
                    switch (data.SelectedMember.MomentConnection)
                    {
                        case EMomentCarriedBy.Angles: 
                            if (subType == EMemberSubType.BoltMomentBeam)
                                return data.SelectedMember.WinConnect.MomentFlangeAngle.BeamBolt;
                            else
                                return data.SelectedMember.WinConnect.MomentFlangeAngle.ColumnBolt;
                        case EMomentCarriedBy.DirectlyWelded:     
                            return data.SelectedMember.WinConnect.MomentDirectWeld.Bolt;
                        case EMomentCarriedBy.EndPlate:         
                            return data.SelectedMember.WinConnect.MomentEndPlate.Bolt;
                        case EMomentCarriedBy.FlangePlate:     
                            return data.SelectedMember.WinConnect.MomentFlangePlate.Bolt;
                        case EMomentCarriedBy.Tee:         
                            if (subType == EMemberSubType.BoltMomentBeam)
                                return data.SelectedMember.WinConnect.MomentTee.BoltBeamStem;
                            else
                                return data.SelectedMember.WinConnect.MomentTee.BoltColumnFlange;
                    }
                    break;
                // Gusset and splice plate bolts come straight from the selected member, whatever
                // connection type it has.
                case EMemberSubType.Gusset:
                    return data.SelectedMember.BoltGusset;
                case EMemberSubType.BoltSplicePlate:
                    return data.SelectedMember.BraceConnect.SplicePlates.Bolt;
            }
            // Returned for any subtype not handled above and for any connection type with no case,
            // so callers must check for null before using the bolt.
            return null;
        }

        #region Bolt

        /// <summary>
        /// Sets the bolt slot names for all bolts.
        /// </summary>
        /// <param name="data"></param>
        public static void SetBoltSlotNames(CommonData data)
        {
            // With no dictionary the method returns before the selected member is labelled as
            // well, so SelectedMember keeps its previous labels.
            if (data.DetailDataDict == null)
                return;

            // Set the bolt slot names.
            foreach (DetailData member in data.DetailDataDict.Values)
                SetBoltSlotName(data, member);

            // The selected member is labelled after all dictionary entries. For the shared column
            // splice bolt this makes the selected member's side the one whose labels remain in
            // place.
            SetBoltSlotName(data, data.SelectedMember);
        }

        /// <summary>
        /// Writes the names of the four bolt slots that the UI shows for each connection of one
        /// member. A slot that is not used gets an empty name and its Slot flag set to false. A
        /// slot that gets a name has its flag left as it was, so this method never turns a slot
        /// back on. Inactive members are not touched.
        /// </summary>
        private static void SetBoltSlotName(CommonData data, DetailData member)
        {
            // Both local references point at the member's own option objects, so every assignment
            // below changes the member in place.
            ConnectionOptionsWin win = member.WinConnect;
            ConnectionOptionsBrace brace = member.BraceConnect;

            // Active beams and other non-brace members take this path, and active braces take the
            // else branch. An inactive member matches neither and keeps its labels.
            if (member.IsActive && !member.IsBrace)
            {
                // The joint type picks the label set. A column splice writes to the shared
                // ColumnSplice bolt, while the other joint types write to the member's own
                // connection bolts.
                switch (data.BeamToColumnType)
                {
                    case EJointConfiguration.ColumnSplice:
                        if (data.ColumnSplice.ConnectionOption == EShearCarriedBy.FlangePlate)
                        {
                            // LeftBeam labels the bottom-column slots 2 and 3, and any other member
                            // labels the top-column slots 0 and 1. Because the splice bolt is
                            // shared, whichever member is named last decides which pair stays
                            // enabled.
                            if (member.MemberType == EMemberType.LeftBeam)
                            {
                                data.ColumnSplice.Bolt.Slot0Name = string.Empty;
                                data.ColumnSplice.Bolt.Slot0 = false;
                                data.ColumnSplice.Bolt.Slot1Name = string.Empty;
                                data.ColumnSplice.Bolt.Slot1 = false;
                                data.ColumnSplice.Bolt.Slot2Name = "Plates on Bottom Column";
                                data.ColumnSplice.Bolt.Slot3Name = "Bot Column Flanges";
                            }
                            else
                            {
                                data.ColumnSplice.Bolt.Slot0Name = "Plates on Top Column";
                                data.ColumnSplice.Bolt.Slot1Name = "Top Column Flanges";
                                data.ColumnSplice.Bolt.Slot2Name = string.Empty;
                                data.ColumnSplice.Bolt.Slot2 = false;
                                data.ColumnSplice.Bolt.Slot3Name = string.Empty;
                                data.ColumnSplice.Bolt.Slot3 = false;
                            }
                        }
                        else
                        {
                            if (member.MemberType == EMemberType.LeftBeam)
                            {
                                data.ColumnSplice.Bolt.Slot0Name = string.Empty;
                                data.ColumnSplice.Bolt.Slot0 = false;
                                data.ColumnSplice.Bolt.Slot1Name = string.Empty;
                                data.ColumnSplice.Bolt.Slot1 = false;
                                data.ColumnSplice.Bolt.Slot2Name = "Plates on Bottom Column";
                                data.ColumnSplice.Bolt.Slot3Name = "Bottom Column Web";
                            }
                            else
                            {
                                data.ColumnSplice.Bolt.Slot0Name = "Plates on Top Column";
                                data.ColumnSplice.Bolt.Slot1Name = "Top Column Web";
                                data.ColumnSplice.Bolt.Slot2Name = string.Empty;
                                data.ColumnSplice.Bolt.Slot2 = false;
                                data.ColumnSplice.Bolt.Slot3Name = string.Empty;
                                data.ColumnSplice.Bolt.Slot3 = false;
                            }
                        }
                        break;
                    // A beam splice has no separate support, so the support-side slot 3 is cleared
                    // where the default case below would name it "Support".
                    case EJointConfiguration.BeamSplice:
                        switch (member.ShearConnection)
                        {
                            // Clip angle and tee labels are the same for both beams of a splice,
                            // and do not depend on MemberType.
                            case EShearCarriedBy.ClipAngle:
                                win.ShearClipAngle.BoltOslOnSupport.Slot0Name = string.Empty;
                                win.ShearClipAngle.BoltOslOnSupport.Slot0 = false;
                                win.ShearClipAngle.BoltOslOnSupport.Slot1Name = string.Empty;
                                win.ShearClipAngle.BoltOslOnSupport.Slot1 = false;
                                win.ShearClipAngle.BoltOslOnSupport.Slot2Name = "Angles on Support";
                                win.ShearClipAngle.BoltOslOnSupport.Slot3Name = string.Empty;
                                win.ShearClipAngle.BoltOslOnSupport.Slot3 = false;
                                win.ShearClipAngle.BoltWebOnBeam.Slot0Name = "Angles on Beam";
                                win.ShearClipAngle.BoltWebOnBeam.Slot1Name = "Beam Web";
                                win.ShearClipAngle.BoltWebOnBeam.Slot2Name = string.Empty;
                                win.ShearClipAngle.BoltWebOnBeam.Slot2 = false;
                                win.ShearClipAngle.BoltWebOnBeam.Slot3Name = string.Empty;
                                win.ShearClipAngle.BoltWebOnBeam.Slot3 = false;
                                break;
                            case EShearCarriedBy.Tee:
                                win.ShearWebTee.BoltOslOnFlange.Slot0Name = string.Empty;
                                win.ShearWebTee.BoltOslOnFlange.Slot0 = false;
                                win.ShearWebTee.BoltOslOnFlange.Slot1Name = string.Empty;
                                win.ShearWebTee.BoltOslOnFlange.Slot1 = false;
                                win.ShearWebTee.BoltOslOnFlange.Slot2Name = "Tee Flange on Support";
                                win.ShearWebTee.BoltOslOnFlange.Slot3Name = string.Empty;
                                win.ShearWebTee.BoltOslOnFlange.Slot3 = false;
                                win.ShearWebTee.BoltWebOnStem.Slot0Name = "Tee Stem on Beam";
                                win.ShearWebTee.BoltWebOnStem.Slot1Name = "Beam Web";
                                win.ShearWebTee.BoltWebOnStem.Slot2Name = string.Empty;
                                win.ShearWebTee.BoltWebOnStem.Slot2 = false;
                                win.ShearWebTee.BoltWebOnStem.Slot3Name = string.Empty;
                                win.ShearWebTee.BoltWebOnStem.Slot3 = false;
                                break;
                            case EShearCarriedBy.EndPlate:
                                // In a splice end plate, LeftBeam takes slot 2 and RightBeam takes
                                // slot 0. Other member types leave the labels as they were.
                                if (member.MemberType == EMemberType.LeftBeam)
                                {
                                    win.ShearEndPlate.Bolt.Slot0Name = string.Empty;
                                    win.ShearEndPlate.Bolt.Slot0 = false;
                                    win.ShearEndPlate.Bolt.Slot1Name = string.Empty;
                                    win.ShearEndPlate.Bolt.Slot1 = false;
                                    win.ShearEndPlate.Bolt.Slot2Name = "Left End Plate";
                                    win.ShearEndPlate.Bolt.Slot3Name = string.Empty;
                                    win.ShearEndPlate.Bolt.Slot3 = false;
                                }
                                else if (member.MemberType == EMemberType.RightBeam)
                                {
                                    win.ShearEndPlate.Bolt.Slot0Name = "Right End Plate";
                                    win.ShearEndPlate.Bolt.Slot1Name = string.Empty;
                                    win.ShearEndPlate.Bolt.Slot1 = false;
                                    win.ShearEndPlate.Bolt.Slot2Name = string.Empty;
                                    win.ShearEndPlate.Bolt.Slot2 = false;
                                    win.ShearEndPlate.Bolt.Slot3Name = string.Empty;
                                    win.ShearEndPlate.Bolt.Slot3 = false;
                                }
                                break;
                            // As with the end plate, a member that is neither LeftBeam nor
                            // RightBeam keeps its old labels. The left beam uses slots 2 and 3 and
                            // the right beam uses slots 0 and 1.
                            case EShearCarriedBy.SinglePlate:
                                if (member.MemberType == EMemberType.LeftBeam)
                                {
                                    win.ShearWebPlate.Bolt.Slot0Name = string.Empty;
                                    win.ShearWebPlate.Bolt.Slot0 = false;
                                    win.ShearWebPlate.Bolt.Slot1Name = string.Empty;
                                    win.ShearWebPlate.Bolt.Slot1 = false;
                                    win.ShearWebPlate.Bolt.Slot2Name = "Left Plate(s)";
                                    win.ShearWebPlate.Bolt.Slot3Name = "Left Beam Web";
                                }
                                else if (member.MemberType == EMemberType.RightBeam)
                                {
                                    win.ShearWebPlate.Bolt.Slot0Name = "Right Plate(s)";
                                    win.ShearWebPlate.Bolt.Slot1Name = "Right Beam Web";
                                    win.ShearWebPlate.Bolt.Slot2Name = string.Empty;
                                    win.ShearWebPlate.Bolt.Slot2 = false;
                                    win.ShearWebPlate.Bolt.Slot3Name = string.Empty;
                                    win.ShearWebPlate.Bolt.Slot3 = false;
                                }
                                break;
                        }
                        break;
                    // Every other joint type uses the standard labels. The connection part and
                    // "Support" go on the support bolt, and the connection part and "Beam Web" go
                    // on the beam bolt.
                    default:
                        switch (member.ShearConnection)
                        {
                            // The outstanding-leg bolt uses slots 2 and 3 and the web bolt uses
                            // slots 0 and 1, so the two bolts of one clip angle never name the
                            // same slot positions.
                            case EShearCarriedBy.ClipAngle:
                                win.ShearClipAngle.BoltOslOnSupport.Slot0Name = string.Empty;
                                win.ShearClipAngle.BoltOslOnSupport.Slot0 = false;
                                win.ShearClipAngle.BoltOslOnSupport.Slot1Name = string.Empty;
                                win.ShearClipAngle.BoltOslOnSupport.Slot1 = false;
                                win.ShearClipAngle.BoltOslOnSupport.Slot2Name = "Angles on Support";
                                win.ShearClipAngle.BoltOslOnSupport.Slot3Name = "Support";
                                win.ShearClipAngle.BoltWebOnBeam.Slot0Name = "Angles on Beam";
                                win.ShearClipAngle.BoltWebOnBeam.Slot1Name = "Beam Web";
                                win.ShearClipAngle.BoltWebOnBeam.Slot2Name = string.Empty;
                                win.ShearClipAngle.BoltWebOnBeam.Slot2 = false;
                                win.ShearClipAngle.BoltWebOnBeam.Slot3Name = string.Empty;
                                win.ShearClipAngle.BoltWebOnBeam.Slot3 = false;
                                break;
                            case EShearCarriedBy.Tee:
                                win.ShearWebTee.BoltOslOnFlange.Slot0Name = string.Empty;
                                win.ShearWebTee.BoltOslOnFlange.Slot0 = false;
                                win.ShearWebTee.BoltOslOnFlange.Slot1Name = string.Empty;
                                win.ShearWebTee.BoltOslOnFlange.Slot1 = false;
                                win.ShearWebTee.BoltOslOnFlange.Slot2Name = "Tee Flange on Support";
                                win.ShearWebTee.BoltOslOnFlange.Slot3Name = "Support";
                                win.ShearWebTee.BoltWebOnStem.Slot0Name = "Tee Stem on Beam";
                                win.ShearWebTee.BoltWebOnStem.Slot1Name = "Beam Web";
                                win.ShearWebTee.BoltWebOnStem.Slot2Name = string.Empty;
                                win.ShearWebTee.BoltWebOnStem.Slot2 = false;
                                win.ShearWebTee.BoltWebOnStem.Slot3Name = string.Empty;
                                win.ShearWebTee.BoltWebOnStem.Slot3 = false;
                                break;
                            // Single-bolt connections at a support, namely end plate and seat,
                            // name slots 2 and 3 and disable slots 0 and 1. The single plate below
                            // names slots 0 and 1 instead.
                            case EShearCarriedBy.EndPlate:
                                win.ShearEndPlate.Bolt.Slot0Name = string.Empty;
                                win.ShearEndPlate.Bolt.Slot0 = false;
                                win.ShearEndPlate.Bolt.Slot1Name = string.Empty;
                                win.ShearEndPlate.Bolt.Slot1 = false;
                                win.ShearEndPlate.Bolt.Slot2Name = "End Plate";
                                win.ShearEndPlate.Bolt.Slot3Name = "Support";
                                break;
                            // SinglePlateExtended has no case here, so a member still holding that
                            // value gets no shear labels at all.
                            case EShearCarriedBy.SinglePlate:
                                win.ShearWebPlate.Bolt.Slot0Name = "Single Plate";
                                win.ShearWebPlate.Bolt.Slot1Name = "Beam Web";
                                win.ShearWebPlate.Bolt.Slot2Name = string.Empty;
                                win.ShearWebPlate.Bolt.Slot2 = false;
                                win.ShearWebPlate.Bolt.Slot3Name = string.Empty;
                                win.ShearWebPlate.Bolt.Slot3 = false;
                                break;
                            case EShearCarriedBy.Seat:
                                win.ShearSeat.Bolt.Slot0Name = string.Empty;
                                win.ShearSeat.Bolt.Slot0 = false;
                                win.ShearSeat.Bolt.Slot1Name = string.Empty;
                                win.ShearSeat.Bolt.Slot1 = false;
                                win.ShearSeat.Bolt.Slot2Name = "Seat";
                                win.ShearSeat.Bolt.Slot3Name = "Support";
                                break;
                        }
                        break;
                }

                // Moment labels are written after the shear labels for every non-brace joint type,
                // including column splices and beam splices. DirectlyWelded and NoMoment have no
                // case, so they leave moment labels untouched.
                switch (member.MomentConnection)
                {
                    // The flange plate case also labels the directly welded bolt with the same
                    // names, so that bolt has labels ready even though DirectlyWelded has no case
                    // of its own.
                    case EMomentCarriedBy.FlangePlate:
                        win.MomentFlangePlate.Bolt.Slot0Name = "Plates";
                        win.MomentFlangePlate.Bolt.Slot1Name = "Beam Flange";
                        win.MomentFlangePlate.Bolt.Slot2Name = string.Empty;
                        win.MomentFlangePlate.Bolt.Slot2 = false;
                        win.MomentFlangePlate.Bolt.Slot3Name = string.Empty;
                        win.MomentFlangePlate.Bolt.Slot3 = false;
                        win.MomentDirectWeld.Bolt.Slot0Name = "Plates";
                        win.MomentDirectWeld.Bolt.Slot1Name = "Beam Flange";
                        win.MomentDirectWeld.Bolt.Slot2Name = string.Empty;
                        win.MomentDirectWeld.Bolt.Slot2 = false;
                        win.MomentDirectWeld.Bolt.Slot3Name = string.Empty;
                        win.MomentDirectWeld.Bolt.Slot3 = false;
                        break;
                    // Tee and angle moment connections follow the shear layout: the column-side
                    // bolt takes slots 2 and 3, and the beam-side bolt takes slots 0 and 1.
                    case EMomentCarriedBy.Tee:
                        win.MomentTee.BoltColumnFlange.Slot0Name = string.Empty;
                        win.MomentTee.BoltColumnFlange.Slot0 = false;
                        win.MomentTee.BoltColumnFlange.Slot1Name = string.Empty;
                        win.MomentTee.BoltColumnFlange.Slot1 = false;
                        win.MomentTee.BoltColumnFlange.Slot2Name = "Tee Flange on Column";
                        win.MomentTee.BoltColumnFlange.Slot3Name = "Column";
                        win.MomentTee.BoltBeamStem.Slot0Name = "Tee Stem on Beam";
                        win.MomentTee.BoltBeamStem.Slot1Name = "Beam Flange";
                        win.MomentTee.BoltBeamStem.Slot2Name = string.Empty;
                        win.MomentTee.BoltBeamStem.Slot2 = false;
                        win.MomentTee.BoltBeamStem.Slot3Name = string.Empty;
                        win.MomentTee.BoltBeamStem.Slot3 = false;
                        break;
                    case EMomentCarriedBy.Angles:
                        win.MomentFlangeAngle.ColumnBolt.Slot0Name = string.Empty;
                        win.MomentFlangeAngle.ColumnBolt.Slot0 = false;
                        win.MomentFlangeAngle.ColumnBolt.Slot1Name = string.Empty;
                        win.MomentFlangeAngle.ColumnBolt.Slot1 = false;
                        win.MomentFlangeAngle.ColumnBolt.Slot2Name = "Angle on Support";
                        win.MomentFlangeAngle.ColumnBolt.Slot3Name = "Support";
                        win.MomentFlangeAngle.BeamBolt.Slot0Name = "Angle on Beam";
                        win.MomentFlangeAngle.BeamBolt.Slot1Name = "Beam Flange";
                        win.MomentFlangeAngle.BeamBolt.Slot2Name = string.Empty;
                        win.MomentFlangeAngle.BeamBolt.Slot2 = false;
                        win.MomentFlangeAngle.BeamBolt.Slot3Name = string.Empty;
                        win.MomentFlangeAngle.BeamBolt.Slot3 = false;
                        break;
                    // Only the end plate's single bolt is labelled, with the plate in slot 2 and
                    // the support in slot 3.
                    case EMomentCarriedBy.EndPlate:
                        win.MomentEndPlate.Bolt.Slot0Name = string.Empty;
                        win.MomentEndPlate.Bolt.Slot0 = false;
                        win.MomentEndPlate.Bolt.Slot1Name = string.Empty;
                        win.MomentEndPlate.Bolt.Slot1 = false;
                        win.MomentEndPlate.Bolt.Slot2Name = "End Plate";
                        win.MomentEndPlate.Bolt.Slot3Name = "Support";
                        break;
                }
            }
            else if (member.IsActive)
            {
                // Brace shape decides how the brace bolt and the gusset bolt share out slots.
                // Shape types not listed leave both bolts as they were.
                switch (member.ShapeType)
                {
                    // For angle braces, BoltBrace names slots 0 and 1 and BoltGusset names slots 2
                    // and 3. Each statement pair clears the matching slot on the other bolt, so
                    // each slot index is used by only one of the two bolts.
                    case EShapeType.SingleAngle:
                    case EShapeType.DoubleAngle:
                        member.BoltGusset.Slot0Name = string.Empty;
                        member.BoltBrace.Slot0Name = "Brace";
                        member.BoltGusset.Slot0 = false;

                        member.BoltGusset.Slot1Name = string.Empty;
                        member.BoltBrace.Slot1Name = "Gusset";
                        member.BoltGusset.Slot1 = false;

                        member.BoltGusset.Slot2Name = "Angle";
                        member.BoltBrace.Slot2Name = string.Empty;
                        member.BoltBrace.Slot2 = false;

                        member.BoltGusset.Slot3Name = "Gusset";
                        member.BoltBrace.Slot3Name = string.Empty;
                        member.BoltBrace.Slot3 = false;
                        break;
                    case EShapeType.SingleChannel:
                    case EShapeType.DoubleChannel:
                        member.BoltGusset.Slot0Name = string.Empty;
                        member.BoltBrace.Slot0Name = "Brace";
                        member.BoltGusset.Slot0 = false;

                        member.BoltGusset.Slot1Name = string.Empty;
                        member.BoltBrace.Slot1Name = "Gusset";
                        member.BoltGusset.Slot1 = false;

                        member.BoltGusset.Slot2Name = "Channel";
                        member.BoltBrace.Slot2Name = string.Empty;
                        member.BoltBrace.Slot2 = false;

                        member.BoltGusset.Slot3Name = "Gusset";
                        member.BoltBrace.Slot3Name = string.Empty;
                        member.BoltBrace.Slot3 = false;
                        break;
                    // A hollow section brace connects through splice plates and a knife plate, so
                    // the splice plate bolt and the gusset bolt are labelled and BoltBrace is left
                    // alone.
                    case EShapeType.HollowSteelSection:
                        member.BraceConnect.SplicePlates.Bolt.Slot0Name = "Plate on Gusset";
                        member.BraceConnect.SplicePlates.Bolt.Slot1Name = "Gusset";

                        member.BraceConnect.SplicePlates.Bolt.Slot2Name = string.Empty;
                        member.BraceConnect.SplicePlates.Bolt.Slot2 = false;
                        member.BraceConnect.SplicePlates.Bolt.Slot3Name = string.Empty;
                        member.BraceConnect.SplicePlates.Bolt.Slot3 = false;

                        member.BoltGusset.Slot0Name = string.Empty;
                        member.BoltGusset.Slot0 = false;
                        member.BoltGusset.Slot1Name = string.Empty;
                        member.BoltGusset.Slot1 = false;
                        member.BoltGusset.Slot2Name = "Knife Plate";
                        member.BoltGusset.Slot3Name = "Gusset";
                        break;
                    // A WT brace labels BoltBrace on slots 0 and 1 and BoltGusset on slots 2 and
                    // 3, like the angle case, but disables the slots explicitly instead of pairing
                    // them.
                    case EShapeType.WTSection:
                        member.BoltBrace.Slot0Name = "Brace";
                        member.BoltBrace.Slot1Name = "Gusset";
                        member.BoltBrace.Slot2Name = string.Empty;
                        member.BoltBrace.Slot2 = false;
                        member.BoltBrace.Slot3Name = string.Empty;
                        member.BoltBrace.Slot3 = false;

                        member.BoltGusset.Slot0Name = string.Empty;
                        member.BoltGusset.Slot0 = false;
                        member.BoltGusset.Slot1Name = string.Empty;
                        member.BoltGusset.Slot1 = false;
                        member.BoltGusset.Slot2Name = "WT";
                        member.BoltGusset.Slot3Name = "Gusset";
                        break;
                    // A wide flange brace names all four slots on both the splice plate bolt and
                    // the gusset bolt, so none of their flags is cleared here.
                    case EShapeType.WideFlange:
                        member.BraceConnect.SplicePlates.Bolt.Slot0Name = "Plates on Brace";
                        member.BraceConnect.SplicePlates.Bolt.Slot1Name = "Brace";
                        member.BraceConnect.SplicePlates.Bolt.Slot2Name = "Plates on Gusset";
                        member.BraceConnect.SplicePlates.Bolt.Slot3Name = "Gusset";

                        member.BoltGusset.Slot0Name = "Angles on Brace";
                        member.BoltGusset.Slot1Name = "Brace";
                        member.BoltGusset.Slot2Name = "Angles on Gusset";
                        member.BoltGusset.Slot3Name = "Gusset";

                        member.BoltBrace.Slot0Name = "Angles on Brace";
                        member.BoltBrace.Slot1Name = "Brace Flanges";
                        member.BoltBrace.Slot2Name = string.Empty;
                        member.BoltBrace.Slot2 = false;
                        member.BoltBrace.Slot3Name = string.Empty;
                        member.BoltBrace.Slot3 = false;
                        break;
                }

                // The gusset to column connection of a brace is labelled on the same WinConnect
                // bolts used for beam shear connections. The single plate and clip angle cases say
                // "Gusset" where the beam cases say "Beam Web".
                switch (member.GussetToColumnConnection)
                {
                    case EBraceConnectionTypes.FabricatedTee:
                        win.ShearWebTee.BoltOslOnFlange.Slot0Name = string.Empty;
                        win.ShearWebTee.BoltOslOnFlange.Slot0 = false;
                        win.ShearWebTee.BoltOslOnFlange.Slot1Name = string.Empty;
                        win.ShearWebTee.BoltOslOnFlange.Slot1 = false;
                        win.ShearWebTee.BoltOslOnFlange.Slot2Name = "Tee Flange on Support";
                        win.ShearWebTee.BoltOslOnFlange.Slot3Name = "Support";
                        win.ShearWebTee.BoltWebOnStem.Slot0Name = "Tee Stem on Beam";
                        win.ShearWebTee.BoltWebOnStem.Slot1Name = "Beam Web";
                        win.ShearWebTee.BoltWebOnStem.Slot2Name = string.Empty;
                        win.ShearWebTee.BoltWebOnStem.Slot2 = false;
                        win.ShearWebTee.BoltWebOnStem.Slot3Name = string.Empty;
                        win.ShearWebTee.BoltWebOnStem.Slot3 = false;
                        break;
                    case EBraceConnectionTypes.EndPlate:
                        win.ShearEndPlate.Bolt.Slot0Name = string.Empty;
                        win.ShearEndPlate.Bolt.Slot0 = false;
                        win.ShearEndPlate.Bolt.Slot1Name = string.Empty;
                        win.ShearEndPlate.Bolt.Slot1 = false;
                        win.ShearEndPlate.Bolt.Slot2Name = "End Plate";
                        win.ShearEndPlate.Bolt.Slot3Name = "Support";
                        break;
                    // The clip angle case below uses BoltOnColumn and BoltOnGusset, not the OSL
                    // and web bolts used for beams, so brace and beam labels on one member do not
                    // overwrite each other.
                    case EBraceConnectionTypes.SinglePlate:
                        win.ShearWebPlate.Bolt.Slot0Name = "Single Plate";
                        win.ShearWebPlate.Bolt.Slot1Name = "Gusset";
                        win.ShearWebPlate.Bolt.Slot2Name = string.Empty;
                        win.ShearWebPlate.Bolt.Slot2 = false;
                        win.ShearWebPlate.Bolt.Slot3Name = string.Empty;
                        win.ShearWebPlate.Bolt.Slot3 = false;
                        break;
                    case EBraceConnectionTypes.ClipAngle:
                        win.ShearClipAngle.BoltOnColumn.Slot0Name = string.Empty;
                        win.ShearClipAngle.BoltOnColumn.Slot0 = false;
                        win.ShearClipAngle.BoltOnColumn.Slot1Name = string.Empty;
                        win.ShearClipAngle.BoltOnColumn.Slot1 = false;
                        win.ShearClipAngle.BoltOnColumn.Slot2Name = "Angles on Support";
                        win.ShearClipAngle.BoltOnColumn.Slot3Name = "Support";
                        win.ShearClipAngle.BoltOnGusset.Slot0Name = "Angles on Gusset";
                        win.ShearClipAngle.BoltOnGusset.Slot1Name = "Gusset";
                        win.ShearClipAngle.BoltOnGusset.Slot2Name = string.Empty;
                        win.ShearClipAngle.BoltOnGusset.Slot2 = false;
                        win.ShearClipAngle.BoltOnGusset.Slot3Name = string.Empty;
                        win.ShearClipAngle.BoltOnGusset.Slot3 = false;
                        break;
                    case EBraceConnectionTypes.Seat:
                        win.ShearSeat.Bolt.Slot0Name = string.Empty;
                        win.ShearSeat.Bolt.Slot0 = false;
                        win.ShearSeat.Bolt.Slot1Name = string.Empty;
                        win.ShearSeat.Bolt.Slot1 = false;
                        win.ShearSeat.Bolt.Slot2Name = "Seat";
                        win.ShearSeat.Bolt.Slot3Name = "Support";
                        break;
                }
            }
        }

        /// <summary>
        /// Checks to see if the max lines for the angle is valid.
        /// </summary>
        /// <param name="member"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int CheckMaxLinesAngles(DetailData member, int value)
        {
            // Returns the number of bolt lines the angle leg can take: value itself where nothing
            // limits it, otherwise 1 or at most 2. Names are matched with case-sensitive Contains.
            int result = 0;
            // LLBB double angles and single angles oriented BottomTop are treated alike. Both
            // expose the long leg, so the allowed line count depends on leg depth.
            if ((member.ShapeType == EShapeType.DoubleAngle && member.Shape.Name.Contains("LLBB")) ||
                (member.ShapeType == EShapeType.SingleAngle && member.WebOrientation == EWebOrientation.BottomTop))
            {
                // Example: DisplayDepth 4 gives 1. DisplayDepth 6 with value 3 gives min(2, 3) =
                // 2. DisplayDepth 9 with value 3 gives 3. Depths 5 and 8 both fall in the middle
                // band.
                if (member.Shape.DisplayDepth < 5)
                    result = 1;
                else if (member.Shape.DisplayDepth >= 5 &&
                         member.Shape.DisplayDepth <= 8)
                    result = Math.Min(2, value);
                else
                    result = value;
            }
            else if ((member.ShapeType == EShapeType.DoubleAngle && member.Shape.Name.Contains("SLBB")) ||
                     (member.ShapeType == EShapeType.SingleAngle && member.WebOrientation == EWebOrientation.TopBottom))
            {
                // SLBB double angles and TopBottom single angles always get one line, whatever
                // value was asked for.
                result = 1;
            }
            else
                result = value;

            // Shapes that match neither group, including channels and angles with another
            // orientation, return value unchanged, even if it is zero or negative.
            return result;
        }

        /// <summary>
        /// Checks to see if the max lines for the channel is valid.
        /// </summary>
        /// <param name="member"></param>
        /// <param name="linesToCheck"></param>
        /// <returns></returns>
        public static bool CheckMaxLinesChannel(DetailData member, int linesToCheck)
        {
            // The bolt group width, (lines - 1) x transverse spacing, must fit within the web
            // clear depth less 2.5 bolt diameters. For example, d=10, kdet=1, bolt 0.75 gives a
            // limit of 10 - 2 - 1.875 = 6.125.
            if ((linesToCheck - 1) * member.BoltBrace.SpacingTransvDir <= member.Shape.d - 2 * member.Shape.kdet - member.BoltBrace.BoltSize * 2.5)
                return true;
            else
                return false;
        }

        #endregion Bolt

        #region Brace

        /// <summary>
        /// Accepts newRise only when the rise-to-run ratio stays between the two limits in the
        /// warning text. Otherwise it returns originalRise, so the caller can assign the result
        /// directly and a rejected edit reverts.
        /// </summary>
        internal static double CheckSlopeRise(double newRise, double originalRise, double run)
        {
            // A zero rise is rejected before dividing. A zero run with a nonzero rise gives an
            // infinite ratio, which fails the upper bound. Example: rise 6, run 12 gives 0.5 and
            // is accepted; rise 1, run 12 gives about 0.083 and is rejected.
            if (newRise != 0 && (newRise / run >= .2679 && newRise / run <= 3.7321))
            {
                return newRise;
            }
            else
            {
                // The message box is modal, so this call blocks until the user dismisses it.
                // Negative ratios, from a negative rise or run, also end up here.
                MessageBox.Show("Brace angles must be between 15 and 75 degrees.\r\rRise / Run result must be between 0.2679 and 3.7321", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                return originalRise;
            }
        }

        /// <summary>
        /// Mirrors CheckSlopeRise with run as the edited value. Example: rise 12, newRun 3 gives a
        /// ratio of 4, which is above 3.7321, so originalRun comes back.
        /// </summary>
        internal static double CheckSlopeRun(double newRun, double originalRun, double rise)
        {
            // Testing newRun for zero first prevents a division by zero. A zero rise gives a ratio
            // of 0 and is always rejected.
            if (newRun != 0 && (rise / newRun >= .2679 && rise / newRun <= 3.7321))
            {
                return newRun;
            }
            else
            {
                MessageBox.Show("Brace angles must be between 15 and 75 degrees.\r\rRise / Run result must be between 0.2679 and 3.7321", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                return originalRun;
            }
        }
        #endregion

        #region Cope

        /// <summary>
        /// Sets the cope vertical and hortinzontal values.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="member"></param>
        public static void SetCopeValues(CommonData data, DetailData member)
        {
            // The supporting girder is always the PrimaryMember entry. This throws if the dictionary
            // has no PrimaryMember key.
            DetailData mainMember = data.DetailDataDict[EMemberType.PrimaryMember];
            // heightRise is reused twice: first for the top flange elevation difference, then for
            // the bottom flange difference.
            double heightRise;
            double endSetbackToUse;

            // Cope sizes not entered by the user are cleared first. This also happens for joint
            // types other than beam to girder, which return just below, so those beams end up with
            // no computed cope.
            if (!member.WinConnect.Beam.TCope_User)
            {
                member.WinConnect.Beam.TCopeD = 0;
                member.WinConnect.Beam.TCopeL = 0;
            }

            if (!member.WinConnect.Beam.BCope_User)
            {
                member.WinConnect.Beam.BCopeD = 0;
                member.WinConnect.Beam.BCopeL = 0;
            }

            // We only calc cope settings here if it is a beam to girder connection.
            if (data.BeamToColumnType != EJointConfiguration.BeamToGirder)
                return;

            // endSetbackToUse is the setback compared against the girder flange outstand. Only an
            // extended single plate adds the outstand (bf - tw) / 2 to the user's setback.
            if (member.ShearConnection == EShearCarriedBy.SinglePlate)
            {
                // Example: girder bf 8 and tw 0.5 give an outstand of 3.75, so EndSetback 0.5
                // gives an internal setback of 4.25. Because that is not below 3.75, neither cope
                // is computed for extended plates with a non-negative setback.
                if (member.WinConnect.ShearWebPlate.ExtendedConfiguration ||
                    member.WinConnect.ShearWebPlate.ExtendToGiderTopAndBottom)
                {
                    // EndSetbackInternal is written here and, for user setbacks, in the branches
                    // below. A non-extended, non-user setback leaves EndSetbackInternal unchanged.
                    member.EndSetbackInternal = member.EndSetback + (mainMember.Shape.bf - mainMember.Shape.tw) / 2;
                    endSetbackToUse = member.EndSetbackInternal;
                }
                else
                {
                    // Both branches compare with EndSetback. They differ only in whether
                    // EndSetbackInternal is synced to it.
                    if (member.EndSetback_User)
                    {
                        member.EndSetbackInternal = member.EndSetback;
                        endSetbackToUse = member.EndSetback;
                    }
                    else
                        endSetbackToUse = member.EndSetback;
                }
            }
            else
            {
                // Other shear connection types follow the same rule as a non-extended single
                // plate.
                if (member.EndSetback_User)
                {
                    member.EndSetbackInternal = member.EndSetback;   
                    endSetbackToUse = member.EndSetback;
                }
                else
                    endSetbackToUse = member.EndSetback;
            }

            // Check the main member cope.
            heightRise = mainMember.WinConnect.Beam.TopElValue - member.WinConnect.Beam.TopElValue;
            // heightRise is how far the beam top sits below the girder top. A top cope is needed
            // only when that drop is less than the girder's kdet, meaning the beam top would hit
            // the girder flange and fillet.
            if (heightRise < mainMember.Shape.kdet)
            {
                // The cope also needs the setback to be smaller than the girder flange outstand,
                // and no user-entered top cope.
                if (endSetbackToUse < (mainMember.Shape.bf - mainMember.Shape.tw) / 2 && !member.WinConnect.Beam.TCope_User)
                {
                    // Example: girder kdet 1.0, beam kdet 0.875, tops level (rise 0) gives
                    // max(0.875, 1.0) = 1.0 before rounding up to a quarter. A rise of 0.5 gives
                    // max(0.875, 0.5) = 0.875.
                    member.WinConnect.Beam.TCopeD = Math.Max(member.Shape.kdet, mainMember.Shape.kdet - heightRise);
                    member.WinConnect.Beam.TCopeD = Math.Max(member.WinConnect.Beam.TCopeD, member.Shape.kdet);
                    member.WinConnect.Beam.TCopeD = NumberConversion.RoundMetricWhole(member.WinConnect.Beam.TCopeD, ERoundingPrecision.Fourth, ERoundingStyle.RoundUp);
                    // Cope length covers the flange outstand past the setback plus HALF_INCH, with
                    // QUARTER_INCH as the floor. Example: outstand 3.75 and EndSetback 0.5 give
                    // 3.25 + HALF_INCH. This uses EndSetback, not endSetbackToUse.
                    member.WinConnect.Beam.TCopeL = Math.Max(ConstNum.QUARTER_INCH, (mainMember.Shape.bf - mainMember.Shape.tw) / 2 - member.EndSetback + ConstNum.HALF_INCH);
                    member.WinConnect.Beam.TCopeL = NumberConversion.RoundMetricWhole(member.WinConnect.Beam.TCopeL, ERoundingPrecision.Fourth, ERoundingStyle.RoundUp);
                }
            }

            // Beam bottom elevation less girder bottom elevation. Example: both tops at 0, girder
            // d 18 and beam d 12 give 18 - 12 = 6, which is not below a typical kdet, so no bottom
            // cope. Beams of equal depth give 0 and get a cope.
            heightRise = -(mainMember.WinConnect.Beam.TopElValue - mainMember.Shape.d) + (member.WinConnect.Beam.TopElValue - member.Shape.d);
            if (heightRise < mainMember.Shape.kdet)
            {
                // The same setback test as the top cope, gated by the user's bottom cope flag
                // instead.
                if (endSetbackToUse < (mainMember.Shape.bf - mainMember.Shape.tw) / 2 && !member.WinConnect.Beam.BCope_User)
                {
                    // As for the top cope: the larger of the beam kdet and the girder kdet minus
                    // the rise.
                    member.WinConnect.Beam.BCopeD = Math.Max(member.Shape.kdet, mainMember.Shape.kdet - heightRise);
                    member.WinConnect.Beam.BCopeD = Math.Max(member.WinConnect.Beam.BCopeD, member.Shape.kdet);
                    member.WinConnect.Beam.BCopeD = NumberConversion.RoundMetricWhole(member.WinConnect.Beam.BCopeD, ERoundingPrecision.Fourth, ERoundingStyle.RoundUp);
                    // The bottom cope length uses the same outstand-based formula as the top cope,
                    // so both copes come out the same length when both are computed.
                    member.WinConnect.Beam.BCopeL = Math.Max(ConstNum.QUARTER_INCH, (mainMember.Shape.bf - mainMember.Shape.tw) / 2 - member.EndSetback + ConstNum.HALF_INCH);
                    member.WinConnect.Beam.BCopeL = NumberConversion.RoundMetricWhole(member.WinConnect.Beam.BCopeL, ERoundingPrecision.Fourth, ERoundingStyle.RoundUp);
                }
            }
        }

        #endregion Cope

        #endregion Public Methods

        #region Settings

        /// <summary>
        /// Reloads the report fonts and adds only the fonts that exists on the client's computer.
        /// </summary>
        public static void ReloadReportFonts(CommonData data)
        {
            // Reset the fonts in the pref.
            data.Preferences.ReportSettingsDefault.ReportFontList = new List<string>();
            // Both lists are replaced with new instances, not cleared. Code holding a reference to
            // an old list keeps seeing the old fonts.
            data.Preferences.ReportSettings.ReportFontList = new List<string>();

            List<string> fontFamilies;
            // InstalledFontCollection is disposable, so the family names are copied into a plain
            // list before the collection is released.
            using (InstalledFontCollection installedFonts = new InstalledFontCollection())
            {
                fontFamilies = installedFonts.Families.Select(f => f.Name).ToList();
            }
            // Order follows ReportFontListToCheck, not the installed fonts. A name repeated in the
            // check list is added twice.
            foreach (string font in data.ReportFontListToCheck)
            {
                // List<string>.Contains compares exactly and is case-sensitive, so a check-list
                // entry whose casing differs from the installed family name is dropped.
                if (fontFamilies.Contains(font))
                {
                    data.Preferences.ReportSettingsDefault.ReportFontList.Add(font);
                    data.Preferences.ReportSettings.ReportFontList.Add(font);
                }
            }
        }

        #endregion Settings

        /// <summary>
        /// Turns off every user-override flag on the gusset, so later calculations treat those
        /// gusset dimensions as computed. The stored dimension values themselves are not reset
        /// here.
        /// </summary>
        internal static void ClearGussetParamaters(DetailData member)
        {

            member.BraceConnect.Gusset.BeamSide_User = false;
            member.BraceConnect.Gusset.ColumnSide_User = false;
            member.BraceConnect.Gusset.BeamSideFreeEdgeX_User = false;
            member.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = false;
            member.BraceConnect.Gusset.CornerOffsetBeam_User = false;
            member.BraceConnect.Gusset.CornerOffsetColumn_User = false;
            member.BraceConnect.Gusset.DistanceFromWP_User = false;
            // The squared-gusset option is reset together with the override flags.
            member.IsSquaredGusset = false;
        }

        #region Weld

        /// <summary>
        /// Sets the default weld on each member based on the new weld being passed in.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="weld"></param>
        internal static void SetDefaultWelds(CommonData data, Weld weld)
        {
            // With no dictionary nothing is assigned, not even the column splice weld.
            if (data.DetailDataDict == null)
                return;

            // Every member's connection option objects get the weld, whether the member is active
            // or not and whatever its connection type.
            foreach (DetailData member in data.DetailDataDict.Values)
            {
                ConnectionOptionsWin win = member.WinConnect;
                // Sits inside the loop, so the splice weld is reassigned once per member. The last
                // assignment is the one that stays.
                data.ColumnSplice.Weld = weld.ShallowCopy();
                // ShallowCopy is called once per target, so no two connections are handed the same
                // object returned by a single call.
                win.ShearClipAngle.Weld = weld.ShallowCopy();
                win.ShearEndPlate.Weld = weld.ShallowCopy();
                win.ShearSeat.Weld = weld.ShallowCopy();
                win.ShearWebPlate.Weld = weld.ShallowCopy();
                win.ShearWebTee.Weld = weld.ShallowCopy();
                win.MomentDirectWeld.Weld = weld.ShallowCopy();
                win.MomentEndPlate.Weld = weld.ShallowCopy();
                win.MomentFlangeAngle.Weld = weld.ShallowCopy();
                win.MomentFlangePlate.Weld = weld.ShallowCopy();
                win.MomentTee.Weld = weld.ShallowCopy();
            }
        }

        #endregion Weld

        #region Preferences

        /// <summary>
        /// Sets the default shear and moment connection types from the preferences.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="member"></param>
        internal static void SetDefaultShearAndMomentConnections(CommonData data, DetailData member)
        {
            // Defaults are applied only outside file loading, so values read from a saved file are
            // not overwritten, and only when the license meets the minimum standard.
            if (!CommonDataStatic.LoadingFileInProgress && CommonDataStatic.LicenseMinimumStandard)
            {
                // Joint types without a case leave both connections unchanged, but the moment
                // check after the switch still runs.
                switch (data.BeamToColumnType)
                {
                    case EJointConfiguration.BeamToColumnFlange:
                        // A primary member out of plane means the beam frames into the column web,
                        // so the web defaults are used instead of the flange defaults.
                        if (data.IsPrimaryMemberOutOfPlane)
                        {
                            // SinglePlateExtended is not a connection of its own. It becomes a single plate
                            // with extended configuration design turned on.
                            if (data.Preferences.DefaultConnectionTypes.BeamToColumnWebShear == EShearCarriedBy.SinglePlateExtended)
                            {
                                member.ShearConnection = EShearCarriedBy.SinglePlate;
                                member.WinConnect.ShearWebPlate.ExtendedConfigDesign = true;
                            }
                            else
                            {
                                member.ShearConnection = data.Preferences.DefaultConnectionTypes.BeamToColumnWebShear;
                            }
                            member.MomentConnection = data.Preferences.DefaultConnectionTypes.BeamToColumnWebMoment;
                        }
                        else
                        {
                            // In-plane framing into the column flange takes the flange defaults
                            // directly. SinglePlateExtended is not translated here.
                            member.ShearConnection = data.Preferences.DefaultConnectionTypes.BeamToColumnFlangeShear;
                            member.MomentConnection = data.Preferences.DefaultConnectionTypes.BeamToColumnFlangeMoment;
                        }
                        break;
                    // HSS defaults are copied as they are, again without the extended plate
                    // translation.
                    case EJointConfiguration.BeamToHSSColumn:
                        member.ShearConnection = data.Preferences.DefaultConnectionTypes.BeamToHSSShear;
                        member.MomentConnection = data.Preferences.DefaultConnectionTypes.BeamToHSSMoment;
                        break;
                    // Beam to girder gets the same SinglePlateExtended translation as column web
                    // framing. ExtendedConfigDesign is only ever set to true here, never cleared.
                    case EJointConfiguration.BeamToGirder:
                        if (data.Preferences.DefaultConnectionTypes.BeamToGirderShear == EShearCarriedBy.SinglePlateExtended)
                        {
                            member.ShearConnection = EShearCarriedBy.SinglePlate;
                            member.WinConnect.ShearWebPlate.ExtendedConfigDesign = true;
                        }
                        else
                        {
                            member.ShearConnection = data.Preferences.DefaultConnectionTypes.BeamToGirderShear;
                        }
                        member.MomentConnection = data.Preferences.DefaultConnectionTypes.BeamToGirderMoment;
                        break;
                    // A beam splice sets only the shear connection. MomentConnection keeps
                    // whatever value the member already had.
                    case EJointConfiguration.BeamSplice:
                        member.ShearConnection = data.Preferences.DefaultConnectionTypes.BeamSpliceShear;
                        break;
                }
                // Any connection other than NoMoment, including one kept from before in a beam
                // splice, gets Moment set to MOMENT_MULTIPLIER. NoMoment leaves Moment unchanged.
                if (member.MomentConnection != EMomentCarriedBy.NoMoment)
                    member.Moment = ConstNum.MOMENT_MULTIPLIER;
            }
        }

        #endregion Preferences

        #region Common Calcs

        /// <summary>
        /// Gets the minimum weld.
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static double GetMinimumWeld(double t1, double t2)
        {
            // The thinner of the two joined parts governs. Example: t1 0.625 and t2 0.4 use 0.4,
            // which falls in the HALF_INCH band.
            double smallest = Math.Min(t1, t2);
            double result;

            // Bands are inclusive at the top, so a part of exactly HALF_INCH takes the
            // THREE_SIXTEENTHS_INCH result.
            if (smallest <= ConstNum.QUARTER_INCH)
                result = ConstNum.ONE_EIGHTH_INCH;
            else if (smallest <= ConstNum.HALF_INCH)
                result = ConstNum.THREE_SIXTEENTHS_INCH;
            else if (smallest <= ConstNum.THREE_QUARTERS_INCH)
                result = ConstNum.QUARTER_INCH;
            else
                result = ConstNum.FIVE_SIXTEENTHS_INCH;

            // The final Max makes THREE_SIXTEENTHS_INCH the smallest possible result, so it also
            // replaces ONE_EIGHTH_INCH from the first band whenever that is smaller.
            return Math.Max(result, ConstNum.THREE_SIXTEENTHS_INCH);
        }

        /// <summary>
        /// Gets the expected yield based on the value passed in.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="yield"></param>
        /// <returns></returns>
        public static double GetExpectedYieldStrength(CommonData data, double yield)
        {
            // Returns a factor, not a strength. Callers multiply the yield by it. Any unit value
            // other than Metric or US returns 0.
            double result = 0;
            // Both unit tables use strict < limits, so a yield exactly on a limit moves to the
            // next band.
            switch (data.Units)
            {
                case EUnit.Metric:
                    // Metric example: yield 250 is not below 250 but is below 280, giving 1.5;
                    // yield 350 gives 1.1.
                    if (yield < 250)
                        result = 1.4;
                    else if (yield < 280)
                        result = 1.5;
                    else if (yield < 330)
                        result = 1.3;
                    else
                        result = 1.1;
                    break;
                case EUnit.US:
                    // US example: yield 36 gives 1.5, yield 50 gives 1.1, and yield 30 gives 1.4.
                    if (yield < 36)
                        result = 1.4;
                    else if (yield < 40)
                        result = 1.5;
                    else if (yield < 48)
                        result = 1.3;
                    else
                        result = 1.1;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Gets the encroachment value and checks if a W-beam seat should be used. If so the beam side is set to 0.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="member"></param>
        /// <returns></returns>
        public static double GetEncroachment(CommonData data, DetailData member)
        {
            double encroachment;
            // The internal fillet is the part of kdet beyond the flange thickness. Example: kdet
            // 1.0 and tf 0.5 give 0.5.
            double internalFillet = (member.Shape.kdet - member.Shape.tf);

            // W-shape beam and shear clip angle seat with bottom outstanding leg
            if (member.IsBeam && member.ShearConnection == EShearCarriedBy.ClipAngle && member.WinConnect.ShearClipAngle.BeamSideConnection == EConnectionStyle.Welded)
            {
                encroachment = 0;
            }
            else
            {
                // Only US has its own case. Every other unit value uses the millimetre table in
                // the default case.
                switch (data.Units)
                {
                    case EUnit.US:
                        // US example: a fillet of 0.5 is within <= .5 and gives 0.1875; 0.6 gives
                        // 0.25; 1.3 gives 0.375.
                        if (internalFillet <= .3125)
                            encroachment = 0.125;
                        else if (internalFillet <= .5)
                            encroachment = 0.1875; // 3/16"
                        else if (internalFillet <= .8125)
                            encroachment = .25;
                        else if (internalFillet <= 1.25)
                            encroachment = 0.3125;
                        else
                            encroachment = 0.375; //3/8"
                        break;
                    default:
                        // Metric example: a fillet of 10 gives 4.5, 21 gives 6 and 40 gives 9.
                        if (internalFillet <= 8)
                            encroachment = 3;
                        else if (internalFillet <= 13)
                            encroachment = 4.5; // 4.5mm
                        else if (internalFillet <= 21)
                            encroachment = 6;
                        else if (internalFillet <= 32)
                            encroachment = 7.5;
                        else
                            encroachment = 9; //9mm
                        break;
                }
            }

            return encroachment;
        }

        /// <summary>
        /// Gets the stand gage based on the leg size.
        /// </summary>
        /// <param name="gageType"></param>
        /// <param name="leg"></param>
        /// <returns></returns>
        public static double GetAngleStandardGage(EGageType gageType, double leg)
        {
            // Stays 0 for a gage type with no case, and for legs too short to have that gage.
            double angleStgL = 0;

            // The tables below are written in inch units. Dividing by ONE_INCH here and
            // multiplying by ONE_INCH at the end keeps the input and the result in the same units.
            leg = leg / ConstNum.ONE_INCH;

            switch (gageType)
            {
                // Example: a leg of 4 x ONE_INCH maps to 4, falls in the < 5 band and gives 2.5 x
                // ONE_INCH. Legs of 8 or more use 0.5 x (1 + leg), so a 10 leg gives 5.5.
                case EGageType.g:
                    // Legs under 2.5 get no usual gage and return 0, which callers have to treat
                    // as no value.
                    if (leg < 2.5)
                        angleStgL = 0;
                    else if (leg < 3)
                        angleStgL = 1.375;
                    else if (leg < 3.5)
                        angleStgL = 1.75;
                    else if (leg < 4)
                        angleStgL = 2;
                    else if (leg < 5)
                        angleStgL = 2.5;
                    else if (leg < 6)
                        angleStgL = 3;
                    else if (leg < 7)
                        angleStgL = 3.5;
                    else if (leg < 8)
                        angleStgL = 4;
                    else
                        angleStgL = 0.5 * (1 + leg);

                    // Convert to mm value if required.
                    angleStgL *= ConstNum.ONE_INCH;
                    break;
                case EGageType.g1:
                    // Gages g1 and g2 exist only for legs of 5 in or more; shorter legs give
                    // 0.
                    if (leg < 5)
                        angleStgL = 0;
                    else if (leg < 6)
                        angleStgL = 2;
                    else if (leg < 7)
                        angleStgL = 2.25;
                    else if (leg < 8)
                        angleStgL = 2.5;
                    else if (leg < 9)
                        angleStgL = 3;
                    else
                        angleStgL = 3.5;
                    // Convert to mm value if required.
                    angleStgL *= ConstNum.ONE_INCH;
                    break;
                // Example: a 6 leg gives g1 = 2.25 and g2 = 2.5. A 5 leg gives g1 = 2 and g2 =
                // 1.75.
                case EGageType.g2:
                    if (leg < 5)
                        angleStgL = 0;
                    else if (leg < 6)
                        angleStgL = 1.75;
                    else if (leg < 7)
                        angleStgL = 2.5;
                    else
                        angleStgL = 3;
                    // Convert to mm value if required.
                    angleStgL *= ConstNum.ONE_INCH;
                    break;
            }

            return angleStgL;
        }

        /// <summary>
        /// 4.3.4 Staggered Bolts for Gusset Plates. pg 4-34
        /// </summary>
        /// <param name="data"></param>
        /// <param name="d"></param>
        /// <param name="P"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static double GetStaggeredBoltGage(CommonData data, double d, double P, double t)
        {
            //pn - default staggered gage value
            double pn = 0;
            // bm is the bolt diameter and pm the stagger pitch, both in the inch units of the
            // tables below.
            double bm = 0;
            double pm = 0;

            // Metric inputs are divided by METRIC_MULTIPLIER so they can use the inch tables. The
            // gage is scaled back and rounded up just before returning.
            if (data.Units == EUnit.Metric)
            {
                bm = d / ConstNum.METRIC_MULTIPLIER;
                pm = P / ConstNum.METRIC_MULTIPLIER;
            }
            else
            {
                bm = d;
                pm = P;
            }
            // The bolt size picks a table and the pitch picks a row. In each table a larger pitch
            // gives a smaller gage, and a pitch below the last limit leaves pn at 0.
            if (bm <= .625)
            {
                if (pm >= 1.625)
                    pn = 1;
                else if (pm >= 1.5)
                    pn = 1.125;
                else if (pm >= 1.5)
                    pn = 1.25;
                else if (pm >= 1.4375)
                    pn = 1.375;
                else if (pm >= 1.25)
                    pn = 1.5;
                else if (pm >= 1.25)
                    pn = 1.625;
                else if (pm >= 1.1875)
                    pn = 1.75;
                else if (pm >= 1.125)
                    pn = 1.875;
                else if (pm >= 1)
                    pn = 2;
                else if (pm >= 0.8125)
                    pn = 2.125;
            }
            else if (bm <= .75)
            {
                // Example: bm 0.75 and pm 1.5 skip every limit from 1.9375 down to 1.5625 and stop
                // at >= 1.5, giving pn = 2.
                if (pm >= 1.9375)
                    pn = 1.25;
                else if (pm >= 1.875)
                    pn = 1.375;
                else if (pm >= 1.8125)
                    pn = 1.5;
                else if (pm >= 1.75)
                    pn = 1.625;
                else if (pm >= 1.6875)
                    pn = 1.75;
                else if (pm >= 1.5625)
                    pn = 1.875;
                else if (pm >= 1.5)
                    pn = 2;
                else if (pm >= 1.375)
                    pn = 2.125;
                else if (pm >= 1.25)
                    pn = 2.25;
                else if (pm >= 1.125)
                    pn = 2.375;
                else if (pm >= 0.875)
                    pn = 2.5;
            }
            else if (bm <= .875)
            {
                if (pm >= 2.1875)
                    pn = 1.375;
                else if (pm >= 2.125)
                    pn = 1.5;
                else if (pm >= 2.0625)
                    pn = 1.625;
                else if (pm >= 2.0)
                    pn = 1.75;
                else if (pm >= 1.9375)
                    pn = 1.875;
                else if (pm >= 1.8125)
                    pn = 2;
                else if (pm >= 1.6875)
                    pn = 2.125;
                else if (pm >= 1.5625)
                    pn = 2.25;
                else if (pm >= 1.5)
                    pn = 2.375;
                else if (pm >= 1.375)
                    pn = 2.5;
                else if (pm >= 1.1875)
                    pn = 2.625;
                else if (pm >= 1.9375)
                    pn = 2.75;
            }
            else if (bm <= 1)
            {
                if (pm >= 2.3125)
                    pn = 1.5;
                else if (pm >= 2.3125)
                    pn = 1.625;
                else if (pm >= 2.25)
                    pn = 1.75;
                else if (pm >= 2.1875)
                    pn = 1.875;
                else if (pm >= 2.125)
                    pn = 2;
                else if (pm >= 2)
                    pn = 2.125;
                else if (pm >= 1.875)
                    pn = 2.25;
                else if (pm >= 1.75)
                    pn = 2.375;
                else if (pm >= 1.625)
                    pn = 2.5;
                else if (pm >= 1.5)
                    pn = 2.625;
                else if (pm >= 1.375)
                    pn = 2.75;
                else if (pm >= 1.1875)
                    pn = 2.875;
                else if (pm >= 0.875)
                    pn = 3;
            }
            else if (bm <= 1.125)
            {
                if (pm >= 2.5625)
                    pn = 1.625;
                else if (pm >= 2.5625)
                    pn = 1.75;
                else if (pm >= 2.5)
                    pn = 1.875;
                else if (pm >= 2.4375)
                    pn = 2;
                else if (pm >= 2.375)
                    pn = 2.125;
                else if (pm >= 2.25)
                    pn = 2.25;
                else if (pm >= 2.125)
                    pn = 2.375;
                else if (pm >= 2.0)
                    pn = 2.5;
                else if (pm >= 1.9375)
                    pn = 2.625;
                else if (pm >= 1.875)
                    pn = 2.75;
                else if (pm >= 1.625)
                    pn = 2.875;
                else if (pm >= 1.5)
                    pn = 3;
                else if (pm >= 1.25)
                    pn = 3.125;
                else if (pm >= 0.9375)
                    pn = 3.25;
            }
            else if (bm <= 1.25)
            {
                if (pm >= 2.8125)
                    pn = 1.75;
                else if (pm >= 2.75)
                    pn = 1.875;
                else if (pm >= 2.75)
                    pn = 2;
                else if (pm >= 2.6875)
                    pn = 2.125;
                else if (pm >= 2.625)
                    pn = 2.25;
                else if (pm >= 2.5)
                    pn = 2.375;
                else if (pm >= 2.4375)
                    pn = 2.5;
                else if (pm >= 2.3125)
                    pn = 2.625;
                else if (pm >= 2.125)
                    pn = 2.75;
                else if (pm >= 2.0625)
                    pn = 2.875;
                else if (pm >= 2)
                    pn = 3;
                else if (pm >= 1.875)
                    pn = 3.125;
                else if (pm >= 1.75)
                    pn = 3.25;
                else if (pm >= 1.625)
                    pn = 3.375;
                else if (pm >= 1.375)
                    pn = 3.5;
                else if (pm >= 1.0625)
                    pn = 3.625;
            }
            else if (bm <= 1.375)
            {
                if (pm >= 3)
                    pn = 1.75;
                else if (pm >= 3)
                    pn = 1.875;
                else if (pm >= 2.9375)
                    pn = 2;
                else if (pm >= 2.9375)
                    pn = 2.125;
                else if (pm >= 2.875)
                    pn = 2.25;
                else if (pm >= 2.8125)
                    pn = 2.375;
                else if (pm >= 2.75)
                    pn = 2.5;
                else if (pm >= 2.625)
                    pn = 2.625;
                else if (pm >= 2.5)
                    pn = 2.75;
                else if (pm >= 2.375)
                    pn = 2.875;
                else if (pm >= 2.25)
                    pn = 3;
                else if (pm >= 2.125)
                    pn = 3.125;
                else if (pm >= 2.0)
                    pn = 3.25;
                else if (pm >= 1.9375)
                    pn = 3.375;
                else if (pm >= 1.75)
                    pn = 3.5;
                else if (pm >= 1.5625)
                    pn = 3.625;
                else if (pm >= 1.3125)
                    pn = 3.75;
            }
            else if (bm <= 1.50)
            {
                if (pm >= 3.25)
                    pn = 1.875;
                else if (pm >= 3.25)
                    pn = 2;
                else if (pm >= 3.1875)
                    pn = 2.125;
                else if (pm >= 3.1875)
                    pn = 2.25;
                else if (pm >= 3.125)
                    pn = 2.375;
                else if (pm >= 3.0625)
                    pn = 2.5;
                else if (pm >= 3.0)
                    pn = 2.625;
                else if (pm >= 2.875)
                    pn = 2.75;
                else if (pm >= 2.8125)
                    pn = 2.875;
                else if (pm >= 2.6875)
                    pn = 3;
                else if (pm >= 2.5)
                    pn = 3.125;
                else if (pm >= 2.375)
                    pn = 3.25;
                else if (pm >= 2.25)
                    pn = 3.375;
                else if (pm >= 2.125)
                    pn = 3.5;
                else if (pm >= 2)
                    pn = 3.625;
                else if (pm >= 1.875)
                    pn = 3.75;
                else if (pm >= 1.6875)
                    pn = 3.875;
                else if (pm >= 1.375)
                    pn = 4;
            }

            // converts the staggered gage value into mm and rounds it up
            if (data.Units == EUnit.Metric)
                pn = Math.Ceiling(pn * ConstNum.METRIC_MULTIPLIER);

            // t is added after any metric conversion, so it must already be in the caller's units.
            // A bolt larger than 1.5, or a pitch below every limit, returns t alone.
            return pn + t;
        }
        #endregion Common Calcs

         /// <summary>
        /// Gets the rounded plate thickness.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="thickness"></param>
        /// <returns></returns>
        public static double GetRoundedPlateThickness(CommonData data, double thickness)
        {
            // Metric thickness is rounded up to a whole number. US thickness uses a precision that
            // gets coarser as the plate gets thicker.
            if (data.Units == EUnit.Metric)
            {
                thickness = NumberConversion.Round(thickness, ERoundingPrecision.WholeNumber, ERoundingStyle.RoundUp);
            }
            else
            {
                // Band limits are inclusive. A thickness of 0.375 uses Sixteenth precision, 1.0
                // uses Eighth, and anything above 1 uses Fourth, always rounding up.
                if (thickness <= .375)
                    thickness = NumberConversion.Round(thickness, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundUp);
                else if (thickness <= 1)
                    thickness = NumberConversion.Round(thickness, ERoundingPrecision.Eighth, ERoundingStyle.RoundUp);
                else
                    thickness = NumberConversion.Round(thickness, ERoundingPrecision.Fourth, ERoundingStyle.RoundUp);
            }
            return thickness;
        }

        /// <summary>
        /// Gets the rounded weld size.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="weldSize"></param>
        /// <returns></returns>
        public static double GetRoundedWeldSize(CommonData data, double weldSize)
        {
            // Metric welds round up to a whole number, but US welds round down to a sixteenth, so
            // a US result is never larger than the input.
            if (data.Units == EUnit.Metric)
                weldSize = NumberConversion.Round(weldSize, ERoundingPrecision.WholeNumber, ERoundingStyle.RoundUp);
            else
                weldSize = NumberConversion.Round(weldSize, ERoundingPrecision.Sixteenth, ERoundingStyle.RoundDown);

            return weldSize;
        }

        /// <summary>
        /// Braces take the column-side setback from their gusset. Every other member, beam to
        /// girder or not, gets EndSetback.
        /// </summary>
        public static double GetSetback(CommonData data, DetailData member)
        {
            double endSetbackValue;
            // IsBrace is checked first, so the joint type matters only for members that are not
            // braces.
            if (member.IsBrace)
                endSetbackValue = member.BraceConnect.Gusset.ColumnSideSetback;
            else if (data.BeamToColumnType == EJointConfiguration.BeamToGirder)
                endSetbackValue = member.EndSetback;
            else
                endSetbackValue = member.EndSetback;

            return endSetbackValue;
        }

        /// <summary>
        /// Gets the opposite member for the member sent in.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="member"></param>
        /// <returns></returns>
        public static DetailData GetOppositeMember(CommonData data, DetailData member)
        {
            // Looks up the partner member for symmetric checks. The dictionary indexer throws if
            // the partner key is missing.
            DetailData oppositeMember;
            if (member.IsBeam)
            {
                // A beam that is not RightBeam is paired with RightBeam, including the PrimaryMember
                // entry itself.
                if (member.MemberType == EMemberType.RightBeam)
                    oppositeMember = data.DetailDataDict[EMemberType.LeftBeam];
                else
                    oppositeMember = data.DetailDataDict[EMemberType.RightBeam];
            }
            else
            {
                // V braces pair across the beam: left with right at the same level. Any member
                // type that is not one of the three named falls through to UpperLeft.
                if (data.BeamToColumnType == EJointConfiguration.BraceVToBeam)
                {
                    // Example: LowerLeft gives LowerRight and UpperRight gives UpperLeft.
                    if (member.MemberType == EMemberType.LowerLeft)
                        oppositeMember = data.DetailDataDict[EMemberType.LowerRight];
                    else if (member.MemberType == EMemberType.LowerRight)
                        oppositeMember = data.DetailDataDict[EMemberType.LowerLeft];
                    else if (member.MemberType == EMemberType.UpperLeft)
                        oppositeMember = data.DetailDataDict[EMemberType.UpperRight];
                    else
                        oppositeMember = data.DetailDataDict[EMemberType.UpperLeft];
                }
                else if (IsKBrace(data, member) || IsSingleKBrace(data, member))
                {
                    // A K brace pairs left with right. Any other member falls through to
                    // UpperLeft.
                    if (member.MemberType == EMemberType.UpperRight)
                        oppositeMember = data.DetailDataDict[EMemberType.LowerRight];
                    else if (member.MemberType == EMemberType.LowerRight)
                        oppositeMember = data.DetailDataDict[EMemberType.UpperRight];
                    else if (member.MemberType == EMemberType.UpperLeft)
                        oppositeMember = data.DetailDataDict[EMemberType.LowerLeft];
                    else
                        oppositeMember = data.DetailDataDict[EMemberType.UpperLeft];
                }
                else
                    oppositeMember = member;
            }

            return oppositeMember;
        }

        /// <summary>
        /// Determines if any member besides the Main Member are active.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool IsAnyNonPrimaryMemberActive(CommonData data)
        {
            //If the dictionary is less than 7 that means they cleared it which only happens during a noupdate
            if (data.DetailDataDict.Count < 7)
                return false;

            // The six keys checked are every member except PrimaryMember. Any one of them missing
            // throws, even though the count check passed.
            if (data.DetailDataDict[EMemberType.RightBeam].IsActive || data.DetailDataDict[EMemberType.LeftBeam].IsActive ||
                data.DetailDataDict[EMemberType.UpperLeft].IsActive || data.DetailDataDict[EMemberType.UpperRight].IsActive ||
                data.DetailDataDict[EMemberType.LowerLeft].IsActive || data.DetailDataDict[EMemberType.LowerRight].IsActive)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Throws if memberType has no entry in CompleteMemberList.
        /// </summary>
        public static string GetComponentName(CommonData data, EMemberType memberType)
        {
            return data.CompleteMemberList[memberType];
        }

        /// <summary>
        /// Checks the joint type only. It does not look at whether any brace is active.
        /// </summary>
        public static bool IsVBrace(CommonData data)
        {
            if (data.BeamToColumnType != EJointConfiguration.BraceVToBeam)
                return false;
            else
                return true;
        }

        /// <summary>
        /// True for a V brace joint unless this member is a single V brace. An inactive member is
        /// never a single V brace, so it gives true whenever the joint is a V brace.
        /// </summary>
        public static bool IsVBraceNotSingle(CommonData data, DetailData member)
        {
            if (IsVBrace(data) && !IsSingleVBrace(data, member))
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when this member's side has two K braces, not one.
        /// </summary>
        public static bool IsKBraceNotSingle(CommonData data, DetailData member)
        {
            if (IsKBrace(data, member) && !IsSingleKBrace(data, member))
                return true;
            else
                return false;
        }

        /// <summary>
        /// True only for an active brace in a V joint whose partner at the same level is inactive.
        /// This tests JointConfig, while IsVBrace tests BeamToColumnType.
        /// </summary>
        public static bool IsSingleVBrace(CommonData data, DetailData member)
        {
            bool isSingleVBrace = false;

            // Example: UpperRight active with UpperLeft inactive gives true. With both active,
            // neither is single.
            if (member.IsActive && data.JointConfig == EJointConfiguration.BraceVToBeam)
            {
                switch (member.MemberType)
                {
                    case EMemberType.UpperRight:
                        if (!data.DetailDataDict[EMemberType.UpperLeft].IsActive)
                            isSingleVBrace = true;
                        break;
                    case EMemberType.UpperLeft:
                        if (!data.DetailDataDict[EMemberType.UpperRight].IsActive)
                            isSingleVBrace = true;
                        break;
                    case EMemberType.LowerRight:
                        if (!data.DetailDataDict[EMemberType.LowerLeft].IsActive)
                            isSingleVBrace = true;
                        break;
                    case EMemberType.LowerLeft:
                        if (!data.DetailDataDict[EMemberType.LowerRight].IsActive)
                            isSingleVBrace = true;
                        break;
                    default:
                        isSingleVBrace = false;
                        break;
                }
            }

            return isSingleVBrace;
        }

        /// <summary>
        /// True when both braces on this member's side qualify by their own IsActive, so the side
        /// has an upper and a lower brace with its beam inactive. Beams and PrimaryMember always
        /// give false.
        /// </summary>
        public static bool IsKBrace(CommonData data, DetailData member)
        {
            bool isKBrace = false;
            switch (member.MemberType)
            {
                case EMemberType.LowerLeft:
                case EMemberType.UpperLeft:
                    // The two dictionary members are tested, not the passed member, so LowerLeft
                    // and UpperLeft always get the same answer.
                    if (IsKBraceOrSingleKBrace(data, data.DetailDataDict[EMemberType.LowerLeft]) &&
                        IsKBraceOrSingleKBrace(data, data.DetailDataDict[EMemberType.UpperLeft]))
                        isKBrace = true;
                    break;
                case EMemberType.LowerRight:
                case EMemberType.UpperRight:
                    if (IsKBraceOrSingleKBrace(data, data.DetailDataDict[EMemberType.LowerRight]) &&
                        IsKBraceOrSingleKBrace(data, data.DetailDataDict[EMemberType.UpperRight]))
                        isKBrace = true;
                    break;
            }
            return isKBrace;
        }

        /// <summary>
        /// True for an active brace whose side beam and vertical partner are both inactive, outside
        /// the two bracing joint types. Example: UpperRight active with RightBeam and LowerRight
        /// inactive gives true.
        /// </summary>
        public static bool IsSingleKBrace(CommonData data, DetailData member)
        {
            bool isSingleKBrace = false;

            if (member.IsActive && data.JointConfig != EJointConfiguration.BraceVToBeam &&
                data.JointConfig != EJointConfiguration.BraceToColumnBase)
            {
                switch (member.MemberType)
                {
                    case EMemberType.UpperRight:
                        // A single K brace needs the matching girder and the opposite-side member
                        // to be inactive. Diagonals check RightBeam and verticals check LeftBeam.
                        if (!data.DetailDataDict[EMemberType.RightBeam].IsActive && !data.DetailDataDict[EMemberType.LowerRight].IsActive)
                            isSingleKBrace = true;
                        break;
                    case EMemberType.LowerRight:
                        if (!data.DetailDataDict[EMemberType.RightBeam].IsActive && !data.DetailDataDict[EMemberType.UpperRight].IsActive)
                            isSingleKBrace = true;
                        break;
                    case EMemberType.UpperLeft:
                        if (!data.DetailDataDict[EMemberType.LeftBeam].IsActive && !data.DetailDataDict[EMemberType.LowerLeft].IsActive)
                            isSingleKBrace = true;
                        break;
                    case EMemberType.LowerLeft:
                        if (!data.DetailDataDict[EMemberType.LeftBeam].IsActive && !data.DetailDataDict[EMemberType.UpperLeft].IsActive)
                            isSingleKBrace = true;
                        break;
                }
            }

            return isSingleKBrace;
        }

        /// <summary>
        /// Uses the member's actual IsActive flag, so an inactive brace never qualifies.
        /// </summary>
        public static bool IsKBraceOrSingleKBrace(CommonData data, DetailData member)
        {
            return IsKBraceOrSingleKBrace(data, member, member.IsActive);
        }

        /// <summary>
        /// Passes true in place of the flag, so the UI can ask whether a brace would qualify before
        /// it has been activated.
        /// </summary>
        public static bool IsKBraceOrSingleKBraceForUI(CommonData data, DetailData member)
        {
            return IsKBraceOrSingleKBrace(data, member, true);
        }

        /// <summary>
        /// The isActive parameter replaces member.IsActive, which lets the two public wrappers
        /// share this check.
        /// </summary>
        private static bool IsKBraceOrSingleKBrace(CommonData data, DetailData member, bool isActive)
        {
            bool isKBrace = false;

            // Verticals qualify only when LeftBeam is inactive, and diagonals only when RightBeam is
            // inactive. Bracing joint types never qualify.
            if (isActive && data.JointConfig != EJointConfiguration.BraceVToBeam &&
                data.JointConfig != EJointConfiguration.BraceToColumnBase)
            {
                switch (member.MemberType)
                {
                    case EMemberType.LowerLeft:
                    case EMemberType.UpperLeft:
                        if (!data.DetailDataDict[EMemberType.LeftBeam].IsActive)
                            isKBrace = true;
                        break;
                    case EMemberType.LowerRight:
                    case EMemberType.UpperRight:
                        if (!data.DetailDataDict[EMemberType.RightBeam].IsActive)
                            isKBrace = true;
                        break;
                }
            }

            return isKBrace;
        }

        /// <summary>
        /// Determines if any member is active including Main Member.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool IsAnyMemberActive(CommonData data)
        {
            //If the dictionary is less than 7 that means they cleared it which only happens during a noupdate
            if (data.DetailDataDict.Count < 7)
                return false;

            // Same as the non-primary check with PrimaryMember added. The count guard stops a
            // partly filled dictionary from throwing here, but a count of 7 or more with a missing
            // key still throws.
            if (data.DetailDataDict[EMemberType.PrimaryMember].IsActive || data.DetailDataDict[EMemberType.RightBeam].IsActive ||
                data.DetailDataDict[EMemberType.LeftBeam].IsActive || data.DetailDataDict[EMemberType.UpperLeft].IsActive ||
                data.DetailDataDict[EMemberType.UpperRight].IsActive || data.DetailDataDict[EMemberType.LowerLeft].IsActive ||
                data.DetailDataDict[EMemberType.LowerRight].IsActive)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines if any brace member is active.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool IsAnyBraceActive(CommonData data)
        {
            //If the dictionary is less than 7 that means they cleared it which only happens during a noupdate
            if (data.DetailDataDict.Count < 7)
                return false;

            // Checks the four brace positions only. Beams and the primary member are ignored.
            if (data.DetailDataDict[EMemberType.UpperLeft].IsActive || data.DetailDataDict[EMemberType.UpperRight].IsActive ||
                data.DetailDataDict[EMemberType.LowerLeft].IsActive || data.DetailDataDict[EMemberType.LowerRight].IsActive)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Gives each of the four braces a new default Shape. Other brace settings, including
        /// IsActive, are not set here directly. Throws if any brace key is missing.
        /// </summary>
        public static void DeactivateBraces(CommonData data)
        {
            // Deactivate
            data.DetailDataDict[EMemberType.LowerLeft].Shape = new Shape();
            data.DetailDataDict[EMemberType.LowerRight].Shape = new Shape();
            data.DetailDataDict[EMemberType.UpperLeft].Shape = new Shape();
            data.DetailDataDict[EMemberType.UpperRight].Shape = new Shape();
        }

        /// <summary>
        /// A direct mapping that does not look at the primary member shape or the license, unlike
        /// DetermineBraceConnectionType.
        /// </summary>
        public static EBraceConnectionTypes ConvertBraceToBeamShearType(EShearCarriedBy braceConnectionType)
        {
            switch (braceConnectionType)
            {
                case EShearCarriedBy.SinglePlate:
                    return EBraceConnectionTypes.SinglePlate;
                case EShearCarriedBy.EndPlate:
                    return EBraceConnectionTypes.EndPlate;
                case EShearCarriedBy.ClipAngle:
                    return EBraceConnectionTypes.ClipAngle;
                case EShearCarriedBy.Seat:
                    return EBraceConnectionTypes.Seat;
                default:
                    // Every shear type not listed, including Tee, maps to FabricatedTee.
                    return EBraceConnectionTypes.FabricatedTee;
            }
        }

        /// <summary>
        /// Determines the brace connection type.
        /// </summary>
        /// <param name="shearConnection"></param>
        /// <returns></returns>
        public static EBraceConnectionTypes DetermineBraceConnectionType(CommonData data, EShearCarriedBy shearConnection)
        {
            // SinglePlate is the fallback for shear types with no case, and for Seat or Tee when
            // the license check fails.
            EBraceConnectionTypes connectionType = EBraceConnectionTypes.SinglePlate;
            switch (shearConnection)
            {
                case EShearCarriedBy.ClipAngle:
                    // A hollow steel section primary member takes a single plate instead of a clip
                    // angle.
                    if (data.DetailDataDict[EMemberType.PrimaryMember].ShapeType == EShapeType.HollowSteelSection)
                        connectionType = EBraceConnectionTypes.SinglePlate;
                    else
                        connectionType = EBraceConnectionTypes.ClipAngle;
                    break;
                case EShearCarriedBy.EndPlate:
                    connectionType = EBraceConnectionTypes.EndPlate;
                    break;
                case EShearCarriedBy.SinglePlate:
                    connectionType = EBraceConnectionTypes.SinglePlate;
                    break;
                // Seat and Tee are used only when LicenseMinimumNext is set. Otherwise
                // connectionType stays SinglePlate.
                case EShearCarriedBy.Seat:
                    if (data.LicenseMinimumNext)
                        connectionType = EBraceConnectionTypes.Seat;
                    break;
                // Tee maps to FabricatedTee, as in ConvertBraceToBeamShearType, but only under the
                // same license condition.
                case EShearCarriedBy.Tee:
                    if (data.LicenseMinimumNext)
                        connectionType = EBraceConnectionTypes.FabricatedTee;
                    break;
            }
            return connectionType;
        }
    }
}
