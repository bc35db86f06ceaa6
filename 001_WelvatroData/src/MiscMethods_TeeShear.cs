/*
 * Recomputes a shear web tee's SLength from its bolt layout, picking the bolt group or groups by
 * which sides are bolted. It does nothing while a file is loading, so loaded values are kept. A
 * bolted side's length is (rows − 1) × longitudinal spacing + 2 × edge distance; for example, 3
 * rows at spacing 3 with edge distance 1.25 give 2 × 3 + 2.5 = 8.5.
 */
using System;

namespace Welvatro.Data
{
    internal static class MiscMethods_TeeShear
    {
        internal static void SetTeeLengthData(WCShearWebTee webTee)
        {
            if (CommonDataStatic.LoadingFileInProgress)
                return;

            // Only the three combinations tested here change SLength; when both sides are welded
            // it is left unchanged.
            if (webTee.OSLConnection == EConnectionStyle.Welded && webTee.BeamSideConnection == EConnectionStyle.Bolted)
            {
                webTee.SLength = (webTee.BoltWebOnStem.NumberOfRows - 1) * webTee.BoltWebOnStem.SpacingLongDir + 2 * webTee.BoltWebOnStem.EdgeDistLongDir;
            }
            else if (webTee.OSLConnection == EConnectionStyle.Bolted && webTee.BeamSideConnection == EConnectionStyle.Welded)
            {
                webTee.SLength = (webTee.BoltOslOnFlange.NumberOfRows - 1) * webTee.BoltOslOnFlange.SpacingLongDir + 2 * webTee.BoltOslOnFlange.EdgeDistLongDir;
            }
            else if (webTee.OSLConnection == EConnectionStyle.Bolted && webTee.BeamSideConnection == EConnectionStyle.Bolted)
            {
                // A previous OneLessRow is cleared so that it is derived again below from the
                // current row counts; any other non-None stagger goes to the staggered branch.
                if (webTee.BoltStagger == EBoltStagger.OneLessRow)
                    webTee.BoltStagger = EBoltStagger.None;

                if (webTee.BoltStagger == EBoltStagger.None)
                {
                    if (webTee.BoltOslOnFlange.NumberOfRows + 1 == webTee.BoltWebOnStem.NumberOfRows || webTee.BoltWebOnStem.NumberOfRows + 1 == webTee.BoltOslOnFlange.NumberOfRows)
                    {
                        // With one row less on one side, the tee follows the longer side.
                        webTee.BoltStagger = EBoltStagger.OneLessRow;
                        webTee.SLength = Math.Max((webTee.BoltOslOnFlange.NumberOfRows - 1) * webTee.BoltOslOnFlange.SpacingLongDir + 2 * webTee.BoltOslOnFlange.EdgeDistLongDir, (webTee.BoltWebOnStem.NumberOfRows - 1) * webTee.BoltWebOnStem.SpacingLongDir + 2 * webTee.BoltWebOnStem.EdgeDistLongDir);
                    }
                    else
                    {
                        // Reached when the row counts are equal or differ by more than one; the
                        // stagger stays None and the longer side sets the length.
                        double oslLength = (webTee.BoltOslOnFlange.NumberOfRows - 1) * webTee.BoltOslOnFlange.SpacingLongDir + 2 * webTee.BoltOslOnFlange.EdgeDistLongDir;
                        double webLength = (webTee.BoltWebOnStem.NumberOfRows - 1) * webTee.BoltWebOnStem.SpacingLongDir + 2 * webTee.BoltWebOnStem.EdgeDistLongDir;

                        webTee.SLength = Math.Max(oslLength, webLength);
                    }
                }
                else
                {
                    // With staggered bolts and equal counts, half a spacing is added. For example,
                    // 3 rows at spacing 3 with edge distance 1.25 give 2.5 × 3 + 2.5 = 10. Counts
                    // that differ by one switch the stagger to OneLessRow and use the side with
                    // more rows. Counts that differ by more than one leave SLength unchanged.
                    if (webTee.BoltOslOnFlange.NumberOfRows == webTee.BoltWebOnStem.NumberOfRows)
                    {
                        double oslLength = (webTee.BoltOslOnFlange.NumberOfRows - 0.5) * webTee.BoltOslOnFlange.SpacingLongDir + 2 * webTee.BoltOslOnFlange.EdgeDistLongDir;
                        double webLength = (webTee.BoltWebOnStem.NumberOfRows - 0.5) * webTee.BoltWebOnStem.SpacingLongDir + 2 * webTee.BoltWebOnStem.EdgeDistLongDir;
                        webTee.SLength = Math.Max(oslLength, webLength);
                    }
                    else if (webTee.BoltOslOnFlange.NumberOfRows + 1 == webTee.BoltWebOnStem.NumberOfRows)
                    {
                        webTee.BoltStagger = EBoltStagger.OneLessRow;
                        webTee.SLength = (webTee.BoltWebOnStem.NumberOfRows - 1) * webTee.BoltWebOnStem.SpacingLongDir + 2 * webTee.BoltWebOnStem.EdgeDistLongDir;
                    }
                    else if (webTee.BoltOslOnFlange.NumberOfRows - 1 == webTee.BoltWebOnStem.NumberOfRows)
                    {
                        webTee.BoltStagger = EBoltStagger.OneLessRow;
                        webTee.SLength = (webTee.BoltOslOnFlange.NumberOfRows - 1) * webTee.BoltOslOnFlange.SpacingLongDir + 2 * webTee.BoltOslOnFlange.EdgeDistLongDir;
                    }
                }
            }
        }
    }
}
