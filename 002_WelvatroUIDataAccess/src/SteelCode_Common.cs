/*
 * AISC14_Eccentricity calls this when none of its cases match. With a = 3, 2 lines and spacing 3,
 * EccentricityValue = 4.5 and EccentricityForBending = 3. It also turns the extended design on,
 * disables the option, and clears the user toggle.
 */
using Welvatro.Data;
using System.Runtime.CompilerServices;

namespace Welvatro.UI.DataAccess
{
    internal static class SteelCode_Common
    {
        internal static void SetDefaultEccentricity(DetailData member, double a)
        {
            WCShearWebPlate shearWebPlate = member.WinConnect.ShearWebPlate;

            shearWebPlate.ExtendedConfigDesign = true;
            
            shearWebPlate.EccentricityValue = a + (shearWebPlate.Bolt.NumberOfLines - 1) * shearWebPlate.Bolt.SpacingTransvDir / 2;

            shearWebPlate.EccentricityForBending = a; 

            shearWebPlate.IsExtendedConfigEnabled = false;

            //(Re)initialize this for designs (e.g., on loads change).
            shearWebPlate.ExtendedConfigUserToggled = false;
        }
    }
}
