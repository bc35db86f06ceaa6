/*
 * Routes each design step to a class for the chosen steel code. ESteelCode.AISC13 selects the
 * AISC13 class, and any other code selects the AISC14 one, or AISC14_15_BoltStrength for bolt
 * strength. Each call creates a new instance, so no state is kept between calls. The two flexure
 * methods skip the code check and call their own version directly.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    public static class SteelCode_Interface
    {
        public static bool Eccentricity(CommonData data, DetailData member, double a)
        {
            Bolt bolt = member.WinConnect.ShearWebPlate.Bolt;
            // Thickness limit used by the AISC14 cases; its 6 to 12 row standard-hole case
            // computes its own tighter limit instead.
            double dbHalf = bolt.BoltSize / 2 + ConstNum.SIXTEENTH_INCH;
            EBoltHoleType slotFirstLine;
            EBoltHoleType slotLastLine;
            // With short-slot holes, Slot0 and Slot1 decide whether each line is slotted or
            // standard; other hole types apply to both lines unchanged. The first line is passed
            // as the plate hole and the last line as the beam hole.
            if (bolt.HoleType == EBoltHoleType.SSLN)
            {
                slotFirstLine = bolt.Slot0 ? EBoltHoleType.SSLN : EBoltHoleType.STD;
                slotLastLine = bolt.Slot1 ? EBoltHoleType.SSLN : EBoltHoleType.STD;
            }
            else
            {
                slotFirstLine = bolt.HoleType;
                slotLastLine = bolt.HoleType;
            }

            if (data.SteelCode == ESteelCode.AISC13)
            {
                return (new AISC13_Eccentricity()).Eccentricity(data, member, a, dbHalf, slotFirstLine, slotLastLine);
            }
            else
            {
                return (new AISC14_Eccentricity()).Eccentricity(data, member, a, dbHalf, slotFirstLine, slotLastLine);
            }
        }

        public static void EdgeDistance(CommonData data, DetailData member, double evMinSheared)
        {
            if (data.SteelCode == ESteelCode.AISC13)
            {
                (new AISC13_EdgeDistance()).EdgeDistance(data, member,evMinSheared);
            }
            else
            {
                (new AISC14_EdgeDistance()).EdgeDistance(data, member, evMinSheared);
            }
        }

        public static void LoadEccentricity(CommonData data, DetailData member)
        {
            if (data.SteelCode == ESteelCode.AISC13)
            {
                (new AISC13_LoadEccentricity()).LoadEccentricity(data, member);
            }
            else
            {
                (new AISC14_LoadEccentricity()).LoadEccentricity(data, member);
            }
        }

        public static double GetBoltStrength(CommonData data, Bolt bolt)
        {
            if (data.SteelCode == ESteelCode.AISC13)
            {
                return (new AISC13_BoltStrength()).GetBoltStrength(data, bolt);
            }
            else
            {
                return (new AISC14_15_BoltStrength()).GetBoltStrength(data, bolt);
            }
        }

        public static double GetFvv(CommonData data, DetailData member)
        {
            if (data.SteelCode == ESteelCode.AISC13)
            {
                return (new AISC13_Fvv()).GetFvv(data, member);
            }
            else
            {
                return (new AISC14_Fvv()).GetFvv(data, member);
            }
        }

        public static double GetShearedEdge(CommonData data, Bolt bolt)
        {
            if (data.SteelCode == ESteelCode.AISC13)
            {
                return (new AISC13_ShearedEdge()).GetShearedEdge(data, bolt);
            }
            else
            {
                return (new AISC14_ShearedEdge()).GetShearedEdge(data, bolt);
            }
        }

        /// <summary>
        /// Returns the value from the code's GetFnv. For AISC14, a bolt of a non-listed ASTM type
        /// that is N or SC gives 0.45*Fu.
        /// </summary>
        public static double GetBoltTensionFv(CommonData data, Bolt bolt, double Fu)
        {
            if (data.SteelCode == ESteelCode.AISC13)
            {
                return (new AISC13_Fnv()).GetFnv(data, bolt, Fu);
            }
            else
            {
                return (new AISC14_Fnv()).GetFnv(data, bolt, Fu);
            }
        }

        /// <summary>
        /// Always AISC13, whatever data.SteelCode holds; nothing is returned to the caller.
        /// </summary>
        public static void FlexureAISC13(CommonData data, DetailData member, double zGross, double spt, double V)
        {
            (new AISC13_Flexure()).Flexure(data, member, zGross, spt, V);
        }

        /// <summary>
        /// Returns Mr. EccentricityValue must already be set, for example by Eccentricity, or an
        /// old value is used.
        /// </summary>
        public static double FlexureAISC14(CommonData data, DetailData member, double V, bool enableReport)
        {
            return (new AISC14_Flexure()).Flexure(data, member, V, enableReport);
        }

        public static double SinglePlateForce(CommonData data, DetailData member, double thickness, double V, double Mr)
        {
            if (data.SteelCode == ESteelCode.AISC13)
            {
                // The AISC13 version takes no arguments, so thickness, V and Mr do not reach it.
                return (new AISC13_SinglePlateForce()).SinglePlateForce();
            }
            else
            {
                return (new AISC14_SinglePlateForce()).SinglePlateForce(data, member, thickness, V, Mr);
            }
        }
    }
}
