/*
 * Works out the bolt group eccentricity eb from the setback, the bolt lines and the row count, and
 * writes each step to the report. The value stays in a local and is not stored on member.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    internal class AISC14_LoadEccentricity
    {
        internal void LoadEccentricity(CommonData data, DetailData member)
        {
            WCShearWebPlate shearWebPlate = member.WinConnect.ShearWebPlate;

            double a;
            double setback;

            // Braces measure from the gusset's column-side setback and beams from the common
            // setback; each adds the member's Lh.
            if (member.IsBrace)
            {
                setback = member.BraceConnect.Gusset.ColumnSideSetback + member.BraceConnect.Gusset.Lh;
            }
            else
            {
                setback = CommonMethods.GetSetback(data, member) + member.WinConnect.Beam.Lh;
            }

            // Half the group width is used for 2 to 5 rows with any hole type, and for 6 to 12
            // rows with short slots. Any combination not handled by the branches below, such as 13
            // rows, writes nothing.
            if ((((shearWebPlate.Bolt.NumberOfRows >= 2 && shearWebPlate.Bolt.NumberOfRows <= 5)) ||
                 ((shearWebPlate.Bolt.NumberOfRows >= 6 && shearWebPlate.Bolt.NumberOfRows <= 12) && shearWebPlate.Bolt.HoleType == EBoltHoleType.SSLN)))
            {
                if (shearWebPlate.Bolt.NumberOfLines <= 1)
                {
                    a = setback / 2;
                    Reporting.AddLine(data, "eb = a / 2 = " + a.ToString());
                }
                else
                {
                    // With setback 3, spacing 3 and 2 lines, eb = 3 + 3*1/2 = 4.5.
                    a = setback + (shearWebPlate.Bolt.SpacingTransvDir * (shearWebPlate.Bolt.NumberOfLines - 1)) / 2;
                    Reporting.AddLine(data, "eb = a + (Bolt Spacing * (Bolt Number of Lines - 1)) / 2)");
                    Reporting.AddLine(data, "eb = a + (" + shearWebPlate.Bolt.SpacingTransvDir.ToString() +
                    " * (" + shearWebPlate.Bolt.NumberOfLines.ToString() + " - 1)) / 2)"); 
                    Reporting.AddLine(data, "eb = " + a.ToString());
                }
            }
            else if (shearWebPlate.Bolt.NumberOfRows >= 6 && shearWebPlate.Bolt.NumberOfRows <= 12 &&
                     shearWebPlate.Bolt.HoleType == EBoltHoleType.STD)
            {
                // A single line of 6 to 12 standard-hole rows gives eb = 0. With more lines the
                // full group width is added, so setback 3, spacing 3 and 2 lines give 6.
                if (shearWebPlate.Bolt.NumberOfLines <= 1)
                {
                    a = 0;
                    Reporting.AddLine(data, "eb = " + a.ToString());
                }
                else
                {
                    a = setback + (shearWebPlate.Bolt.SpacingTransvDir * (shearWebPlate.Bolt.NumberOfLines - 1));
                    Reporting.AddLine(data, "eb = a + (Bolt Spacing * (Bolt Number of Lines - 1))");
                    Reporting.AddLine(data, "eb = a + (" + shearWebPlate.Bolt.SpacingTransvDir.ToString() +
                    " * (" + shearWebPlate.Bolt.NumberOfLines.ToString() + " - 1))"); 
                    Reporting.AddLine(data, "eb = " + a.ToString());
                }
            }
        }
    }
}
