/*
 * Sets or clears, in one pass, the user flags on the design values of a CommonData model, using
 * one boolean for all of them. UpdateUserValues handles the shared column splice, seismic and
 * column stiffener values, then walks detail records, either across every project connection or
 * from the model's own dictionary, and hands each one to UpdateUserValuesDetail. That helper sets
 * each detail's plain flags, passes bolt groups to their own UpdateUserValues, and then treats the
 * gusset fields separately. Both methods toggle the static CommonDataStatic.LoadingFileInProgress
 * flag around this work.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    public class UserValues
    {
        /// <summary>
        /// freezeValues is copied into each flag: true marks values as user-set and false clears
        /// them. forProject picks which detail records are visited. The shared values above the
        /// branch are updated either way, even when no details exist.
        /// </summary>
        public void UpdateUserValues(CommonData data, bool freezeValues, bool forProject)
        {
            // Raised before any flag changes, and lowered again at the end of this method after
            // all details are processed.
            CommonDataStatic.LoadingFileInProgress = true;

            // Bolt objects expose their own UpdateUserValues, so their flags are set by passing
            // the same boolean down rather than one by one here.
            data.ColumnSplice.Bolt.UpdateUserValues(freezeValues);

            data.SeismicSettings.BeamWebBolt.UpdateUserValues(freezeValues);
            data.SeismicSettings.EndPlateBolt.UpdateUserValues(freezeValues);

            // Ten column stiffener flags are assigned directly. A new stiffener value that needs
            // the same treatment must be added to this list by hand.
            data.ColumnStiffener.ColumnWebShear_User = freezeValues;
            data.ColumnStiffener.DFlangeWeldSize_User = freezeValues;
            data.ColumnStiffener.DNumberOfPlates_User = freezeValues;
            data.ColumnStiffener.DThickness_User = freezeValues;
            data.ColumnStiffener.DVertical_User = freezeValues;
            data.ColumnStiffener.DWebWeldSize_User = freezeValues;
            data.ColumnStiffener.SFlangeWeldSize_User = freezeValues;
            data.ColumnStiffener.SThickness_User = freezeValues;
            data.ColumnStiffener.SWebWeldSize_User = freezeValues;
            data.ColumnStiffener.SWidth_User = freezeValues;

            // In project mode, the details of every connection in
            // ProjectFileStructure.ConnectionList are visited; otherwise only data.DetailDataDict
            // is used. An empty list or dictionary skips the per-detail step.
            if (forProject)
            {
                foreach (ProjectConnection conn in data.ProjectFileStructure.ConnectionList)
                {
                    // Only the dictionary values are used; the keys play no part in the update.
                    foreach (var member in conn.DetailDataDict)
                    {
                        UpdateUserValuesDetail(data, member.Value, freezeValues);
                    }
                }
            }
            else
            {
                foreach(var member in data.DetailDataDict)
                {
                    UpdateUserValuesDetail(data, member.Value, freezeValues);
                }
            }

            // Each UpdateUserValuesDetail call ends by setting this flag to true. This last
            // assignment is therefore what leaves it false after the loops, so it has to stay
            // after them.
            CommonDataStatic.LoadingFileInProgress = false;
        }

        /// <summary>
        /// Applies freezeValues to one detail record in two stages. First comes a long run of
        /// direct flag assignments and bolt-group calls across the base plate, beam, shear and
        /// moment connections and brace parts. Then comes a gusset step whose effect depends on
        /// whether values are being frozen or released. data is used only by
        /// GussetSetDisabledFields in the freeze branch.
        /// </summary>
        private void UpdateUserValuesDetail(CommonData data, DetailData member, bool freezeValues)
        {
            member.EndSetback_User = freezeValues;
            member.GageOnColumn_User = freezeValues;
            member.GageOnFlange_User = freezeValues;

            // BoltBrace and BoltGusset, like the other bolt members below, take the flag through
            // their own UpdateUserValues.
            member.BoltBrace.UpdateUserValues(freezeValues);
            member.BoltGusset.UpdateUserValues(freezeValues);
            member.WinConnect.DistanceToFirstBolt_User = freezeValues;

            member.BasePlate.CornerClip_User = freezeValues;
            member.BasePlate.Extension_User = freezeValues;
            member.BasePlate.LeftEdgeToColumn_User = freezeValues;
            member.BasePlate.RightEdgeToColumn_User = freezeValues;
            member.BasePlate.Thickness_User = freezeValues;
            member.BasePlate.Width_User = freezeValues;

            member.WinConnect.Beam.BCope_User = freezeValues;
            member.WinConnect.Beam.BoltEdgeDistanceOnFlange_User = freezeValues;
            member.WinConnect.Beam.Lh_User = freezeValues;
            member.WinConnect.Beam.TCope_User = freezeValues;
            member.WinConnect.Beam.TopElMain_User = freezeValues;
            member.WinConnect.Beam.SkewAngle_A_User = freezeValues;
            member.WinConnect.Beam.SkewAngle_B_User = freezeValues;
            member.WinConnect.Beam.InclinceAngle_A_User = freezeValues;
            member.WinConnect.Beam.InclinceAngle_B_User = freezeValues;

            // BoltOslOnSupport and BoltWebOnBeam get UpdateUserValues here and then have
            // EdgeDistLongDir_User assigned explicitly a few lines down. That later assignment is
            // the value that stands once this method returns.
            member.WinConnect.ShearClipAngle.BoltOnColumn.UpdateUserValues(freezeValues);
            member.WinConnect.ShearClipAngle.BoltOnGusset.UpdateUserValues(freezeValues);
            member.WinConnect.ShearClipAngle.BoltOslOnSupport.UpdateUserValues(freezeValues);
            member.WinConnect.ShearClipAngle.BoltWebOnBeam.UpdateUserValues(freezeValues);
            member.WinConnect.ShearClipAngle.BeamToFirstBolt_User = freezeValues;
            member.WinConnect.ShearClipAngle.BoltOslOnSupport.EdgeDistLongDir_User = freezeValues;
            member.WinConnect.ShearClipAngle.BoltWebOnBeam.EdgeDistLongDir_User = freezeValues;
            member.WinConnect.ShearClipAngle.GussetBeamSideGage_User = freezeValues;
            member.WinConnect.ShearClipAngle.Size_User = freezeValues;
            member.WinConnect.ShearClipAngle.WeldSizeBeam_User = freezeValues;
            member.WinConnect.ShearClipAngle.WeldSizeSupport_User = freezeValues;
            member.WinConnect.ShearClipAngle.WeldSize_User = freezeValues;
            member.WinConnect.ShearClipAngle.Length_User = freezeValues;

            member.WinConnect.ShearEndPlate.Bolt.UpdateUserValues(freezeValues);
            member.WinConnect.ShearEndPlate.BoltDistanceToTopBeam_User = freezeValues;
            member.WinConnect.ShearEndPlate.ConnectionPlateThickness_User = freezeValues;
            member.WinConnect.ShearEndPlate.TOBtoFirstBolt_User = freezeValues;
            member.WinConnect.ShearEndPlate.Thickness_User = freezeValues;
            member.WinConnect.ShearEndPlate.WeldSize_User = freezeValues;

            member.WinConnect.ShearSeat.Bolt.UpdateUserValues(freezeValues);
            member.WinConnect.ShearSeat.AngleLength_User = freezeValues;
            member.WinConnect.ShearSeat.Angle_User = freezeValues;
            member.WinConnect.ShearSeat.L2Length_User = freezeValues;
            member.WinConnect.ShearSeat.PlateLength_User = freezeValues;
            member.WinConnect.ShearSeat.PlateThickness_User = freezeValues;
            member.WinConnect.ShearSeat.PlateWidth_User = freezeValues;
            member.WinConnect.ShearSeat.StiffenerLength_User = freezeValues;
            member.WinConnect.ShearSeat.StiffenerThickness_User = freezeValues;
            member.WinConnect.ShearSeat.StiffenerWidth_User = freezeValues;
            member.WinConnect.ShearSeat.TeeLength_User = freezeValues;
            member.WinConnect.ShearSeat.TopAngle_User = freezeValues;
            member.WinConnect.ShearSeat.WeldSizeBeam_User = freezeValues;
            member.WinConnect.ShearSeat.WeldSizeSupport_User = freezeValues;

            member.WinConnect.ShearWebPlate.Bolt.UpdateUserValues(freezeValues);
            member.WinConnect.ShearWebPlate.BeamSpan_User = freezeValues;
            member.WinConnect.ShearWebPlate.BeamToFirstBolt_User = freezeValues;
            member.WinConnect.ShearWebPlate.BraceDistanceToFirstBolt_User = freezeValues;
            member.WinConnect.ShearWebPlate.EccentricityForBending_User = freezeValues;
            member.WinConnect.ShearWebPlate.EccentricityValue_User = freezeValues;
            member.WinConnect.ShearWebPlate.Height_User = freezeValues;
            member.WinConnect.ShearWebPlate.SupportWeldSize_User = freezeValues;
            member.WinConnect.ShearWebPlate.Thickness_User = freezeValues;
            member.WinConnect.ShearWebPlate.TopOffset_User = freezeValues;

            member.WinConnect.ShearWebTee.BoltOslOnFlange.UpdateUserValues(freezeValues);
            member.WinConnect.ShearWebTee.BoltWebOnStem.UpdateUserValues(freezeValues);
            member.WinConnect.ShearWebTee.Size_User = freezeValues;
            member.WinConnect.ShearWebTee.WeldSizeFlange_User = freezeValues;
            member.WinConnect.ShearWebTee.WeldSizeStem_User = freezeValues;

            member.WinConnect.MomentDirectWeld.Bolt.UpdateUserValues(freezeValues);
            // Top and Bottom carry the same eleven flags and are set identically, so a field added
            // to one side needs the matching line on the other.
            member.WinConnect.MomentDirectWeld.Top.b_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.el_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.et_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.ExtensionThickness_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.FilletWeldW1_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.FilletWeldW2_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.FilletWeldW3_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.FlangeThickness_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.Length_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.StiffenerThickness_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Top.s_User = freezeValues;

            member.WinConnect.MomentDirectWeld.Bottom.b_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.el_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.et_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.ExtensionThickness_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.FilletWeldW1_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.FilletWeldW2_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.FilletWeldW3_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.FlangeThickness_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.Length_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.StiffenerThickness_User = freezeValues;
            member.WinConnect.MomentDirectWeld.Bottom.s_User = freezeValues;

            member.WinConnect.MomentEndPlate.Bolt.UpdateUserValues(freezeValues);
            member.WinConnect.MomentEndPlate.AdditionalBoltsForShear_User = freezeValues;
            member.WinConnect.MomentEndPlate.DistanceToFirstBolt_User = freezeValues;
            member.WinConnect.MomentEndPlate.FlangeWeldSize_User = freezeValues;
            member.WinConnect.MomentEndPlate.Thickness_User = freezeValues;
            member.WinConnect.MomentEndPlate.WebWeldNearLength_User = freezeValues;
            member.WinConnect.MomentEndPlate.WebWeldNearSize_User = freezeValues;
            member.WinConnect.MomentEndPlate.WebWeldRestSize_User = freezeValues;

            member.WinConnect.MomentFlangeAngle.BeamBolt.UpdateUserValues(freezeValues);
            member.WinConnect.MomentFlangeAngle.ColumnBolt.UpdateUserValues(freezeValues);
            member.WinConnect.MomentFlangeAngle.Angle_User = freezeValues;
            member.WinConnect.MomentFlangeAngle.BeamWeldSize_User = freezeValues;
            member.WinConnect.MomentFlangeAngle.ColumnBoltSpacing_User = freezeValues;
            member.WinConnect.MomentFlangeAngle.ColumnWeldSize_User = freezeValues;

            member.WinConnect.MomentFlangePlate.Bolt.UpdateUserValues(freezeValues);
            member.WinConnect.MomentFlangePlate.BottomPlateToBeamWeldSize_User = freezeValues;
            member.WinConnect.MomentFlangePlate.BottomPlateToSupportWeldSize_User = freezeValues;
            member.WinConnect.MomentFlangePlate.BottomThickness_User = freezeValues;
            member.WinConnect.MomentFlangePlate.DiaphragmA_User = freezeValues;
            member.WinConnect.MomentFlangePlate.TopPlateToBeamWeldSize_User = freezeValues;
            member.WinConnect.MomentFlangePlate.TopPlateToSupportWeldSize_User = freezeValues;
            member.WinConnect.MomentFlangePlate.TopThickness_User = freezeValues;
            member.WinConnect.MomentFlangePlate.TopWrapAroundWidth_User = freezeValues;
            member.WinConnect.MomentFlangePlate.TransvBoltSpacing_User = freezeValues;

            member.WinConnect.MomentTee.BoltBeamStem.UpdateUserValues(freezeValues);
            member.WinConnect.MomentTee.BoltColumnFlange.UpdateUserValues(freezeValues);
            member.WinConnect.MomentTee.Beam_g_User = freezeValues;
            member.WinConnect.MomentTee.BottomLengthAtFlange_User = freezeValues;
            member.WinConnect.MomentTee.BottomLengthAtStem_User = freezeValues;
            member.WinConnect.MomentTee.BottomTeeShape_User = freezeValues;
            member.WinConnect.MomentTee.BottomWeldSize_User = freezeValues;
            member.WinConnect.MomentTee.Column_a_User = freezeValues;
            member.WinConnect.MomentTee.Column_e_User = freezeValues;
            member.WinConnect.MomentTee.Column_g_User = freezeValues;
            member.WinConnect.MomentTee.Column_s_User = freezeValues;
            member.WinConnect.MomentTee.EdgeDistLongDir_User = freezeValues;
            member.WinConnect.MomentTee.TopLengthAtFlange_User = freezeValues;
            member.WinConnect.MomentTee.TopLengthAtStem_User = freezeValues;
            member.WinConnect.MomentTee.TopTeeShape_User = freezeValues;
            member.WinConnect.MomentTee.TopWeldSize_User = freezeValues;

            member.BraceConnect.Brace.Weld1L_User = freezeValues;
            member.BraceConnect.Brace.Weld1sz_User = freezeValues;

            member.BraceConnect.ClawAngles.Size_User = freezeValues;
            member.BraceConnect.ClawAngles.AngleGageOnGusset_User = freezeValues;

            member.BraceConnect.FabricatedTee.Bolt.UpdateUserValues(freezeValues);
            member.BraceConnect.FabricatedTee.Eh1_User = freezeValues;
            member.BraceConnect.FabricatedTee.Eh2_User = freezeValues;
            member.BraceConnect.FabricatedTee.Ev1_User = freezeValues;
            member.BraceConnect.FabricatedTee.FirstBoltDistance_User = freezeValues;
            member.BraceConnect.FabricatedTee.FlangeWeldSize_User = freezeValues;
            member.BraceConnect.FabricatedTee.StemWeldSize_User = freezeValues;
            member.BraceConnect.FabricatedTee.Tf_User = freezeValues;
            member.BraceConnect.FabricatedTee.Tw_User = freezeValues;
            member.BraceConnect.FabricatedTee.bf_User = freezeValues;

            member.BraceConnect.SplicePlates.Bolt.UpdateUserValues(freezeValues);
            member.BraceConnect.SplicePlates.Thickness_User = freezeValues;
            member.BraceConnect.SplicePlates.Width_User = freezeValues;

            // Six gusset flags are set unconditionally; the remaining gusset flags are handled by
            // the branches below.
            member.BraceConnect.Gusset.BeamWeldSize_User = freezeValues;
            member.BraceConnect.Gusset.ColumnSideSetback_User = freezeValues;
            member.BraceConnect.Gusset.DistanceFromWP_User = freezeValues;
            member.BraceConnect.Gusset.ColumnWeldSize_User = freezeValues;
            member.BraceConnect.Gusset.Lh_User = freezeValues;
            member.BraceConnect.Gusset.Thickness_User = freezeValues;
            
            // Vb_User is only ever cleared here. Releasing values sets it to false, while freezing
            // leaves whatever it held before, unlike the unconditional assignments above.
            if (!freezeValues) member.BraceConnect.Gusset.Vb_User = freezeValues;

            // From here to the end of this method, LoadingFileInProgress is false. The gusset
            // updates and the SetDisabledFields calls therefore run with the flag lowered, even
            // though UpdateUserValues raised it.
            CommonDataStatic.LoadingFileInProgress = false;

            // Additional processing for brace connections
            if (!freezeValues)
            {
                // Releasing values clears the six gusset position flags and marks those fields,
                // plus DistanceFromWP, as enabled. It also empties ManualFieldsList and sets
                // IsSquaredGusset to false.
                member.BraceConnect.Gusset.CornerOffsetColumn_User = false;
                member.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = false;
                member.BraceConnect.Gusset.CornerOffsetBeam_User = false;
                member.BraceConnect.Gusset.BeamSideFreeEdgeX_User = false;
                member.BraceConnect.Gusset.ColumnSide_User = false;
                member.BraceConnect.Gusset.BeamSide_User = false;

                member.BraceConnect.Gusset.BeamSideFreeEdgeX_Enabled = true;
                member.BraceConnect.Gusset.ColumnSideFreeEdgeY_Enabled = true;
                member.BraceConnect.Gusset.ColumnSide_Enabled = true;
                member.BraceConnect.Gusset.BeamSide_Enabled = true;
                member.BraceConnect.Gusset.CornerOffsetBeam_Enabled = true;
                member.BraceConnect.Gusset.CornerOffsetColumn_Enabled = true;
                member.BraceConnect.Gusset.DistanceFromWP_Enabled = true;
                member.BraceConnect.Gusset.ManualFieldsList.Clear();
                member.IsSquaredGusset = false;
            }
            else
            {
                // Freezing sets each of the six position flags to true only if the field is
                // currently enabled. A field already flagged stays flagged, and a disabled one
                // stays unflagged. The order runs column corner offset, column free edge, beam
                // corner offset, beam free edge, beam side, column side.
                if (!member.BraceConnect.Gusset.CornerOffsetColumn_User && member.BraceConnect.Gusset.CornerOffsetColumn_Enabled) member.BraceConnect.Gusset.CornerOffsetColumn_User = true;
                // SetDisabledFields is rerun after every single flag change, before the next
                // field's Enabled value is read. Each check thus sees the Enabled states as they
                // stand after the previous step, so batching these calls could change which fields
                // get flagged.
                GussetSetDisabledFields.SetDisabledFields(data, member);
                if (!member.BraceConnect.Gusset.ColumnSideFreeEdgeY_User && member.BraceConnect.Gusset.ColumnSideFreeEdgeY_Enabled) member.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = true;
                GussetSetDisabledFields.SetDisabledFields(data, member);
                if (!member.BraceConnect.Gusset.CornerOffsetBeam_User && member.BraceConnect.Gusset.CornerOffsetBeam_Enabled) member.BraceConnect.Gusset.CornerOffsetBeam_User = true;
                GussetSetDisabledFields.SetDisabledFields(data, member);
                if (!member.BraceConnect.Gusset.BeamSideFreeEdgeX_User && member.BraceConnect.Gusset.BeamSideFreeEdgeX_Enabled) member.BraceConnect.Gusset.BeamSideFreeEdgeX_User = true;
                GussetSetDisabledFields.SetDisabledFields(data, member);
                if (!member.BraceConnect.Gusset.BeamSide_User && member.BraceConnect.Gusset.BeamSide_Enabled) member.BraceConnect.Gusset.BeamSide_User = true;
                GussetSetDisabledFields.SetDisabledFields(data, member);
                // ColumnSide is checked last, after five refreshes, and is followed by one more
                // SetDisabledFields call so the Enabled states match the final set of flags.
                if (!member.BraceConnect.Gusset.ColumnSide_User && member.BraceConnect.Gusset.ColumnSide_Enabled) member.BraceConnect.Gusset.ColumnSide_User = true;
                GussetSetDisabledFields.SetDisabledFields(data, member);
            }

            // The detail leaves LoadingFileInProgress true on return, matching the state
            // UpdateUserValues set at its start; the outer method's last line clears it.
            CommonDataStatic.LoadingFileInProgress = true;
        }
    }
}
