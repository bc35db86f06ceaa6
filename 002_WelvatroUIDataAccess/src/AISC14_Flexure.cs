/*
 * Checks the shear plate for combined shear yielding and flexure, and returns the required moment
 * Mr. Mr is V times the plate's stored EccentricityValue, so Eccentricity must have run first. The
 * interaction ratio is computed and reported only when enableReport is true.
 * AISC14_SinglePlateForce computes the same ratio and returns it.
 */
using Welvatro.Data;
using System;

namespace Welvatro.UI.DataAccess
{
    internal class AISC14_Flexure
    {
        internal double Flexure(CommonData data, DetailData member, double V, bool enableReport)
        {
            // Plastic modulus of a rectangle, t*L²/4. For t = 0.5 and L = 12 it is 18, and with Fy
            // = 36, Mn is 648.
            double zgross = member.WinConnect.ShearWebPlate.Thickness *
                    (Math.Pow(member.WinConnect.ShearWebPlate.Length, 2) / 4);

            double m = member.WinConnect.ShearWebPlate.Material.Fy * zgross; 

            double mPhi = data.CommonNumbers.FIOMEGA0_9 * m;

            // With the same numbers, Vn = 0.6*36*0.5*12 = 129.6.
            double vGross = 0.6 * member.WinConnect.ShearWebPlate.Material.Fy *
                member.WinConnect.ShearWebPlate.Thickness * member.WinConnect.ShearWebPlate.Length;

            double vGrossPhi = data.CommonNumbers.FIOMEGA1_0 * vGross;

            // Mr is computed and returned whether or not the report is written.
            double mr = V * member.WinConnect.ShearWebPlate.EccentricityValue;

            if (enableReport)
            {
                Reporting.AddBlankLine(data, member);
                Reporting.AddHeaderLevel4(data, "Check Shear Yielding, Buckling, and Yielding due to Flexure");

                Reporting.AddLine(data, "Mn = Fy * Z = " +
                member.WinConnect.ShearWebPlate.Material.Fy.ToString() + " * " +
                zgross.ToString() + " = " + m.ToString() + ConstUnit.MomentUnitInch);

                Reporting.AddLine(data, "Mc = " + data.CommonStrings.FIOMEGA0_9 + " * " + m.ToString() + " = " + mPhi.ToString() + ConstUnit.MomentUnitInch);

                Reporting.AddBlankLine(data, member);

               
                Reporting.AddLine(data, "Vn = 0.6 * Fy * Ag = 0.6 * " +
                    member.WinConnect.ShearWebPlate.Material.Fy.ToString() + " * " +
                    (member.WinConnect.ShearWebPlate.Thickness * member.WinConnect.ShearWebPlate.Length).ToString() +
                    " = " + vGross.ToString() + ConstUnit.Force);

                Reporting.AddLine(data, "Vc = " + data.CommonStrings.FIOMEGA1_0 + " * " + vGross.ToString() + " = " + vGrossPhi.ToString() + ConstUnit.Force);

                Reporting.AddBlankLine(data, member);

                Reporting.AddLine(data, "Vr = " + V.ToString() + ConstUnit.Force);

                Reporting.AddLine(data, "Mr = Vr * e = " + V.ToString() + " * " +
                    member.WinConnect.ShearWebPlate.EccentricityValue.ToString() + " = " + mr.ToString() + ConstUnit.MomentUnitInch);

                // Sum of the squared shear and moment ratios. A result of 1.0 or less is reported
                // OK and anything above it NG; the ratio is passed on as the capacity value.
                double ans = (Math.Pow((V / vGrossPhi), 2) + Math.Pow((mr / mPhi), 2));

                if (ans <= 1)
                {
                    Reporting.AddCapacityLine(data, member,
                        "(Vr / Vc)² + (Mr / Mc)² = (" + V.ToString() + " / " + vGrossPhi.ToString() + ")² + " +
                        "(" + mr.ToString() + " / " + mPhi.ToString() + ")² = " + ans.ToString() + " <= 1.0 (OK)",
                        ans, ans,
                        "Check Shear Yielding, Buckling, and Yielding due to Flexure");
                }
                else
                {
                    Reporting.AddCapacityLine(data, member,
                        "(Vr / Vc)² + (Mr / Mc)² = (" + V.ToString() + " / " + vGrossPhi.ToString() + ")² + " +
                        "(" + mr.ToString() + " / " + mPhi.ToString() + ")² = " + ans.ToString() + " >> 1.0 (NG)",
                        ans, ans,
                        "Check Shear Yielding, Buckling, and Yielding due to Flexure");
                }
            }

            return mr;
        }
    }
}
