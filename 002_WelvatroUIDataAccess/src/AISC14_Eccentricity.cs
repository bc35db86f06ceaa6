/*
 * Picks the shear plate eccentricity from the bolt row count, the hole type of each bolt line, and
 * the plate and beam web thicknesses, then stores it on member.WinConnect.ShearWebPlate. The
 * checks run in a fixed order. The first case that matches sets EccentricityValue, sets
 * EccentricityForBending to a, and returns. If no case matches,
 * SteelCode_Common.SetDefaultEccentricity supplies the value. The stored EccentricityValue later
 * gives the moment Mr in AISC14_Flexure.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    internal class AISC14_Eccentricity
    {
        /// <summary>
        /// a is the base distance, and dbHalf is half the bolt size plus SIXTEENTH_INCH. plateHole
        /// and beamHole describe the first and last bolt line. Any hole type other than STD or SSLN
        /// matches no case below, so it goes to the default.
        /// </summary>
        internal bool Eccentricity(CommonData data, DetailData member, double a, double dbHalf, EBoltHoleType plateHole, EBoltHoleType beamHole)
        {
            WCShearWebPlate shearWebPlate = member.WinConnect.ShearWebPlate;

            // This flag stays false on every return path.
            bool ansFlag = false;

            // With 2 to 5 rows and standard holes on both sides, a/2 applies only when the plate
            // or the web is no thicker than dbHalf. A thicker pair matches none of the later
            // blocks and ends in the default.
            if (shearWebPlate.Bolt.NumberOfRows >= 2 && shearWebPlate.Bolt.NumberOfRows <= 5 &&
                plateHole == EBoltHoleType.STD && beamHole == EBoltHoleType.STD)
            {
                if (shearWebPlate.Thickness <= dbHalf || member.Shape.tw <= dbHalf)
                {
                    // A setting the user toggled is kept; otherwise the extended configuration is
                    // switched off for this design.
                    if (!shearWebPlate.ExtendedConfigUserToggled)
                    {
                        shearWebPlate.ExtendedConfigDesign = false;
                    }
                    // For a = 3, EccentricityValue becomes 1.5 while EccentricityForBending stays
                    // 3.
                    shearWebPlate.EccentricityValue = a / 2;
                    shearWebPlate.EccentricityForBending = a;
                    return ansFlag;
                }
            }

            // This block and the next two cover 2 to 5 rows with a short slot on either line or
            // both. Each gives a/2 without any thickness test.
            if (shearWebPlate.Bolt.NumberOfRows >= 2 && shearWebPlate.Bolt.NumberOfRows <= 5 &&
                plateHole == EBoltHoleType.STD && beamHole == EBoltHoleType.SSLN)
            {
                if (!shearWebPlate.ExtendedConfigUserToggled)
                {
                    shearWebPlate.ExtendedConfigDesign = false;
                }
                shearWebPlate.EccentricityValue = a / 2;
                shearWebPlate.EccentricityForBending = a;
                return ansFlag;
            }

            if (shearWebPlate.Bolt.NumberOfRows >= 2 && shearWebPlate.Bolt.NumberOfRows <= 5 &&
                plateHole == EBoltHoleType.SSLN && beamHole == EBoltHoleType.STD)
            {
                if (!shearWebPlate.ExtendedConfigUserToggled)
                {
                    shearWebPlate.ExtendedConfigDesign = false;
                }
                shearWebPlate.EccentricityValue = a / 2;
                shearWebPlate.EccentricityForBending = a;
                return ansFlag;
            }

            if (shearWebPlate.Bolt.NumberOfRows >= 2 && shearWebPlate.Bolt.NumberOfRows <= 5 &&
                plateHole == EBoltHoleType.SSLN && beamHole == EBoltHoleType.SSLN)
            {
                if (!shearWebPlate.ExtendedConfigUserToggled)
                {
                    shearWebPlate.ExtendedConfigDesign = false;
                }
                shearWebPlate.EccentricityValue = a / 2;
                shearWebPlate.EccentricityForBending = a;
                return ansFlag;
            }

            // With 6 to 12 rows and standard holes on both sides, the limit is tighter: half the
            // bolt size minus SIXTEENTH_INCH instead of dbHalf. This case keeps the full a as
            // EccentricityValue.
            if (shearWebPlate.Bolt.NumberOfRows >= 6 && shearWebPlate.Bolt.NumberOfRows <= 12 &&
                plateHole == EBoltHoleType.STD && beamHole == EBoltHoleType.STD)
            {
                if (shearWebPlate.Thickness <= shearWebPlate.Bolt.BoltSize / 2 - ConstNum.SIXTEENTH_INCH ||
                    member.Shape.tw <= shearWebPlate.Bolt.BoltSize / 2 - ConstNum.SIXTEENTH_INCH)
                {
                    if (!shearWebPlate.ExtendedConfigUserToggled)
                    {
                        shearWebPlate.ExtendedConfigDesign = false;
                    }
                    shearWebPlate.EccentricityValue = a;
                    shearWebPlate.EccentricityForBending = a;
                    return ansFlag;
                }
            }

            // The remaining 6 to 12 row cases have a slot on at least one line. They use the
            // dbHalf limit and a/2.
            if (shearWebPlate.Bolt.NumberOfRows >= 6 && shearWebPlate.Bolt.NumberOfRows <= 12 &&
                plateHole == EBoltHoleType.STD && beamHole == EBoltHoleType.SSLN)
            {
                if (shearWebPlate.Thickness <= dbHalf || member.Shape.tw <= dbHalf)
                {
                    if (!shearWebPlate.ExtendedConfigUserToggled)
                    {
                        shearWebPlate.ExtendedConfigDesign = false;
                    }
                    shearWebPlate.EccentricityValue = a / 2;
                    shearWebPlate.EccentricityForBending = a;
                    return ansFlag;
                }
            }

            if (shearWebPlate.Bolt.NumberOfRows >= 6 && shearWebPlate.Bolt.NumberOfRows <= 12 &&
                plateHole == EBoltHoleType.SSLN && beamHole == EBoltHoleType.STD)
            {
                if (shearWebPlate.Thickness <= dbHalf || member.Shape.tw <= dbHalf)
                {
                    if (!shearWebPlate.ExtendedConfigUserToggled)
                    {
                        shearWebPlate.ExtendedConfigDesign = false;
                    }
                    shearWebPlate.EccentricityValue = a / 2;
                    shearWebPlate.EccentricityForBending = a;
                    return ansFlag;
                }
            }

            if (shearWebPlate.Bolt.NumberOfRows >= 6 && shearWebPlate.Bolt.NumberOfRows <= 12 &&
                plateHole == EBoltHoleType.SSLN && beamHole == EBoltHoleType.SSLN)
            {
                if (shearWebPlate.Thickness <= dbHalf || member.Shape.tw <= dbHalf)
                {
                    if (!shearWebPlate.ExtendedConfigUserToggled)
                    {
                        shearWebPlate.ExtendedConfigDesign = false;
                    }
                    shearWebPlate.EccentricityValue = a / 2;
                    shearWebPlate.EccentricityForBending = a;
                    return ansFlag;
                }
            }

            // Reached for row counts outside 2 to 12, or when a thickness test fails. The default
            // switches the extended design on and clears the user toggle.
            SteelCode_Common.SetDefaultEccentricity(member, a);
            return ansFlag;
        }
    }
}
