/*
 * Builds the choices offered for how shear and how moment are carried at a joint, each as a
 * dictionary from an enum value to its display label. GetShearDict filters its options by joint
 * configuration, the primary member's shape, the selected member's axial loads, whether
 * neighbouring members are active, and license tier. GetMomentDict always includes No Moment, then
 * adds options based on the shear option already chosen, joint configuration, primary member shape
 * and web orientation, and seismic preference. Both index detailDataDict by member type, so every
 * key a path reads must be present or the lookup throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Welvatro.Data
{
	public static class ListMethods
	{
		/// <summary>
		/// A null selectedMember yields an empty dictionary. Column splices get only the two
		/// flange-plate choices. Every other configuration starts with Single Plate and adds to it.
		/// </summary>
		public static Dictionary<EShearCarriedBy, string> GetShearDict(EJointConfiguration jointConfiguration, Dictionary<EMemberType, DetailData> detailDataDict, DetailData selectedMember)
		{
			Dictionary<EShearCarriedBy, string> dictionary = new Dictionary<EShearCarriedBy, string>();
			if (selectedMember != null)
			{
				if (jointConfiguration == EJointConfiguration.ColumnSplice)
				{
					dictionary.Add(EShearCarriedBy.FlangePlate, "Flange Plate");
					dictionary.Add(EShearCarriedBy.FlangeAndWebPlate, "Flange and Web Plate");
				}
				else
				{
					dictionary.Add(EShearCarriedBy.SinglePlate, "Single Plate");
					// Below developer tier with an HSS primary member, a beam whose upper or lower
					// member on the same side is active is limited to Single Plate.
					if (!CommonDataStatic.LicenseMinimumDeveloper && detailDataDict[EMemberType.PrimaryMember].ShapeType == EShapeType.HollowSteelSection)
					{
						if (selectedMember.MemberType == EMemberType.LeftBeam && (detailDataDict[EMemberType.UpperLeft].IsActive || detailDataDict[EMemberType.LowerLeft].IsActive))
						{
							return dictionary;
						}
						if (selectedMember.MemberType == EMemberType.RightBeam && (detailDataDict[EMemberType.UpperRight].IsActive || detailDataDict[EMemberType.LowerRight].IsActive))
						{
							return dictionary;
						}
					}
					// Clip Angle needs a wide-flange primary member or a member with zero axial
					// tension and compression. For example, an HSS primary with AxialTension 5
					// gets no clip angle.
					if (detailDataDict[EMemberType.PrimaryMember].ShapeType == EShapeType.WideFlange || (selectedMember.AxialTension == 0.0 && selectedMember.AxialCompression == 0.0))
					{
						dictionary.Add(EShearCarriedBy.ClipAngle, "Clip Angle");
					}
					if (CommonDataStatic.LicenseMinimumDeveloper || CommonDataStatic.LicenseMinimumBasic)
					{
						dictionary.Add(EShearCarriedBy.EndPlate, "End Plate");
					}
					if (CommonDataStatic.LicenseMinimumDeveloper)
					{
						dictionary.Add(EShearCarriedBy.Tee, "Tee");
						// Seat is withheld for beam-to-girder and beam-splice joints even at
						// developer tier.
						if (jointConfiguration != EJointConfiguration.BeamToGirder && jointConfiguration != EJointConfiguration.BeamSplice)
						{
							dictionary.Add(EShearCarriedBy.Seat, "Seat");
						}
					}
				}
			}
			return dictionary;
		}

		/// <summary>
		/// When settingsForm is true, the member-specific early returns are skipped.
		/// beamToColumnWeb only matters in that case, where it sends a non-HSS primary down the
		/// out-of-plane web branch.
		/// </summary>
		public static Dictionary<EMomentCarriedBy, string> GetMomentDict(EJointConfiguration jointConfiguration, Dictionary<EMemberType, DetailData> detailDataDict, DetailData member, EShearCarriedBy shearCarriedBy, bool settingsForm, bool beamToColumnWeb)
		{
			DetailData rightBeam = detailDataDict[EMemberType.RightBeam];
			DetailData leftBeam = detailDataDict[EMemberType.LeftBeam];
			DetailData primaryMember = detailDataDict[EMemberType.PrimaryMember];
			Dictionary<EMomentCarriedBy, string> dictionary = new Dictionary<EMomentCarriedBy, string>();
			dictionary.Add(EMomentCarriedBy.NoMoment, "No Moment");
			// Outside the settings form, only No Moment is offered in two cases: a beam with an
			// active upper or lower member on its side, or a beam splice with exactly one of its
			// two beams active.
			if (!settingsForm)
			{
				if (member.MemberType == EMemberType.RightBeam && (detailDataDict[EMemberType.UpperRight].IsActive || detailDataDict[EMemberType.LowerRight].IsActive))
				{
					return dictionary;
				}
				if (member.MemberType == EMemberType.LeftBeam && (detailDataDict[EMemberType.UpperLeft].IsActive || detailDataDict[EMemberType.LowerLeft].IsActive))
				{
					return dictionary;
				}
				if (jointConfiguration == EJointConfiguration.BeamSplice && rightBeam.IsActive != leftBeam.IsActive)
				{
					return dictionary;
				}
			}
			switch (jointConfiguration)
			{
			case EJointConfiguration.BraceToColumn:
			case EJointConfiguration.BeamToHSSColumn:
			case EJointConfiguration.BeamToColumnFlange:
				// An HSS primary member picks options by shear type. Shear types not listed, such
				// as Seat, leave only No Moment.
				if (detailDataDict[EMemberType.PrimaryMember].ShapeType == EShapeType.HollowSteelSection)
				{
					switch (shearCarriedBy)
					{
					case EShearCarriedBy.ClipAngle:
						dictionary.Add(EMomentCarriedBy.DirectlyWelded, "Directly Welded");
						if (CommonDataStatic.LicenseMinimumStandard)
						{
							dictionary.Add(EMomentCarriedBy.FlangePlate, "Flange Plate");
						}
						break;
					case EShearCarriedBy.SinglePlate:
					case EShearCarriedBy.Tee:
						dictionary.Add(EMomentCarriedBy.DirectlyWelded, "Directly Welded");
						if (CommonDataStatic.LicenseMinimumStandard)
						{
							dictionary.Add(EMomentCarriedBy.FlangePlate, "Flange Plate");
						}
						if (CommonDataStatic.LicenseMinimumDeveloper)
						{
							dictionary.Add(EMomentCarriedBy.Angles, "Angles");
							dictionary.Add(EMomentCarriedBy.Tee, "Tee");
						}
						break;
					case EShearCarriedBy.EndPlate:
						if (CommonDataStatic.LicenseMinimumStandard)
						{
							dictionary.Add(EMomentCarriedBy.EndPlate, "End Plate");
						}
						break;
					}
				}
				else if (detailDataDict[EMemberType.PrimaryMember].WebOrientation == EWebOrientation.OutOfPlane || (settingsForm && beamToColumnWeb))
				{
					// On this branch, moment options exist only when shear is carried by a single
					// plate.
					if (shearCarriedBy == EShearCarriedBy.SinglePlate)
					{
						dictionary.Add(EMomentCarriedBy.DirectlyWelded, "Directly Welded");
						if (CommonDataStatic.LicenseMinimumStandard)
						{
							dictionary.Add(EMomentCarriedBy.FlangePlate, "Flange Plate");
						}
					}
				}
				else
				{
					switch (shearCarriedBy)
					{
					case EShearCarriedBy.ClipAngle:
					case EShearCarriedBy.SinglePlate:
					case EShearCarriedBy.Tee:
						// Directly Welded and Reduced Beam Section are offered only for
						// non-seismic preferences. Flange Plate depends on license tier alone.
						if (CommonDataStatic.Preferences.Seismic == ESeismic.NonSeismic)
						{
							dictionary.Add(EMomentCarriedBy.DirectlyWelded, "Directly Welded");
						}
						if (CommonDataStatic.LicenseMinimumStandard)
						{
							dictionary.Add(EMomentCarriedBy.FlangePlate, "Flange Plate");
						}
						if (CommonDataStatic.LicenseMinimumNext && CommonDataStatic.Preferences.Seismic == ESeismic.NonSeismic)
						{
							dictionary.Add(EMomentCarriedBy.ReducedBeamSection, "Reduced Beam Section");
						}
						if (CommonDataStatic.LicenseMinimumDeveloper)
						{
							dictionary.Add(EMomentCarriedBy.Angles, "Angles");
							dictionary.Add(EMomentCarriedBy.Tee, "Tee");
						}
						break;
					case EShearCarriedBy.EndPlate:
						// A beam-to-HSS-column joint with a non-HSS primary therefore gets no End
						// Plate moment option.
						if (CommonDataStatic.LicenseMinimumStandard && (jointConfiguration == EJointConfiguration.BeamToColumnFlange || jointConfiguration == EJointConfiguration.BraceToColumn))
						{
							dictionary.Add(EMomentCarriedBy.EndPlate, "End Plate");
						}
						break;
					}
				}
				break;
			case EJointConfiguration.BeamToGirder:
				// The non-short-circuit | means IsMomentValidForGrider runs whenever the standard
				// license check passes, even if settingsForm is already true.
				if (CommonDataStatic.LicenseMinimumStandard && (MiscMethods.IsMomentValidForGrider(primaryMember, rightBeam, leftBeam, member) | settingsForm))
				{
					dictionary.Add(EMomentCarriedBy.FlangePlate, "Flange Plate");
				}
				break;
			case EJointConfiguration.BeamSplice:
				switch (shearCarriedBy)
				{
				case EShearCarriedBy.ClipAngle:
				case EShearCarriedBy.SinglePlate:
				case EShearCarriedBy.Tee:
					// A flange-plate splice requires both beams to have the same shape name.
					if (CommonDataStatic.LicenseMinimumStandard && rightBeam.ShapeName == leftBeam.ShapeName)
					{
						dictionary.Add(EMomentCarriedBy.FlangePlate, "Flange Plate");
					}
					break;
				}
				break;
			// Brace V-to-beam always offers Directly Welded, whatever the license or shear option.
			// Configurations with no case here, such as column splice, return only No Moment.
			case EJointConfiguration.BraceVToBeam:
				dictionary.Add(EMomentCarriedBy.DirectlyWelded, "Directly Welded");
				break;
			}
			return dictionary;
		}
	}
}
