/*
 * Returns the interaction ratio (V/Vc)² + (Mr/Mc)² for the shear plate, using the given thickness
 * instead of the plate's own and taking Mr from the caller. The formulas match AISC14_Flexure.
 */
using Welvatro.Data;
using System;

namespace Welvatro.UI.DataAccess
{
    internal class AISC14_SinglePlateForce
    {
        internal double SinglePlateForce(CommonData data, DetailData member, double thickness, double V, double Mr)
        {
            double mPhi = data.CommonNumbers.FIOMEGA0_9 *
                member.WinConnect.ShearWebPlate.Material.Fy * thickness * (Math.Pow(member.WinConnect.ShearWebPlate.Length, 2) / 4);

            double vGrossPhi = data.CommonNumbers.FIOMEGA1_0 * 0.6 * member.WinConnect.ShearWebPlate.Material.Fy *
                thickness * member.WinConnect.ShearWebPlate.Length;

            return Math.Pow((V / vGrossPhi), 2) + Math.Pow(Mr / mPhi, 2);
        }
    }
}
