/*
 * Fills in a Bolt's size, spacings, edge distances and hole geometry from its BoltIndex, hole
 * type, user-set flags and the global unit setting. SetBaseValues sets BoltSize from
 * Bolt_Data.BoltSizes, resets or unit-converts the spacings and edge distances, then calls
 * Bolt_Data.SetBoltDimensions. SetHoleType then sets the direction, limit state, Eincr and member
 * hole fields for one hole type, passing short slots to SetBoltData. Its metric standard,
 * short-slot and long-slot widths reuse HoleDiameterSTD, so they depend on that value already
 * matching BoltSize. CalcMinSpacing separately derives MinSpacing and the default spacings from
 * MinSpacingType.
 */
using System;
using System.Linq;

namespace Welvatro.Data
{
    /// <summary>
    /// Static class of all the methods to set bolt info
    /// </summary>
    public static class Bolt_Methods
    {
        /// <summary>
        /// The method recomputes only when MinSpacing is zero or no file is loading, so a nonzero
        /// MinSpacing read during loading survives. Spacings flagged as user-set keep their values,
        /// but every rule except Custom overwrites MinSpacing. For example, DiameterX3 with
        /// BoltSize 0.75 gives 2.25 for MinSpacing and for each spacing not set by the user.
        /// </summary>
        internal static void CalcMinSpacing(Bolt bolt)
        {
            if (bolt.MinSpacing == 0.0 || !CommonDataStatic.LoadingFileInProgress)
            {
                double diameterx267 = 2.67;
                double diameterx3 = 3.0;
                // The fixed spacing: 3 inch in US units, 75 mm in metric.
                double three = CommonDataStatic.Units == EUnit.US ? 3.0 : 75.0;
                // A MinSpacingType with no case leaves every value unchanged.
                switch (bolt.MinSpacingType)
                {
                    case EBoltMinSpacing.DiameterX267:
                        if (!bolt.SpacingLongDir_User)
                        {
                            bolt.SpacingLongDir = diameterx267 * bolt.BoltSize;
                        }
                        if (!bolt.SpacingTransvDir_User)
                        {
                            bolt.SpacingTransvDir = diameterx267 * bolt.BoltSize;
                        }
                        bolt.MinSpacing = diameterx267 * bolt.BoltSize;
                        break;
                    case EBoltMinSpacing.DiameterX3:
                        if (!bolt.SpacingLongDir_User)
                        {
                            bolt.SpacingLongDir = diameterx3 * bolt.BoltSize;
                        }
                        if (!bolt.SpacingTransvDir_User)
                        {
                            bolt.SpacingTransvDir = diameterx3 * bolt.BoltSize;
                        }
                        bolt.MinSpacing = diameterx3 * bolt.BoltSize;
                        break;
                    case EBoltMinSpacing.Three:
                        if (!bolt.SpacingLongDir_User)
                        {
                            bolt.SpacingLongDir = three;
                        }
                        if (!bolt.SpacingTransvDir_User)
                        {
                            bolt.SpacingTransvDir = three;
                        }
                        bolt.MinSpacing = three;
                        break;
                    // Custom leaves MinSpacing as it is and only copies it into the spacings not
                    // set by the user.
                    case EBoltMinSpacing.Custom:
                        if (!bolt.SpacingLongDir_User)
                        {
                            bolt.SpacingLongDir = bolt.MinSpacing;
                        }
                        if (!bolt.SpacingTransvDir_User)
                        {
                            bolt.SpacingTransvDir = bolt.MinSpacing;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Set the base values (size, hole sizes, spacings) that are not affected by type selection
        /// </summary>
        public static void SetBaseValues(Bolt bolt, bool convertUnits)
        {
            // First throws InvalidOperationException when no entry has this Index, so BoltIndex
            // must be one of the table's indexes.
            bolt.BoltSize = Bolt_Data.BoltSizes.First(b => b.Index == bolt.BoltIndex).CurrentSize;

            bolt.EdgeDistBrace = ConstNum.ONE_AND_HALF_INCH;

            // Pretension is a fixed constant per unit system and does not depend on bolt size.
            bolt.Pretension = CommonDataStatic.Units == EUnit.US ? 19 : 91000;

            // SetBoltDimensions, called at the end, overwrites this value in metric units only.
            bolt.HoleDiameterSTD = ConstNum.ELEVEN_SIXTEENTHS_INCH;

            // Each distance follows the same rule. A user-set value is unit-converted and rounded
            // to the hundredth when convertUnits is true. In every other case, including a
            // user-set value with convertUnits false, the distance is reset to its default
            // constant.
            if (convertUnits && bolt.MinSpacing_User)
            {
                bolt.MinSpacing = NumberConversion.RoundAndConvert(bolt.MinSpacing, ERoundingPrecision.Hundredth, true);
            }
            else
            {
                bolt.MinSpacing = ConstNum.THREE_INCH;
            }

            if (convertUnits && bolt.SpacingLongDir_User)
            {
                bolt.SpacingLongDir = NumberConversion.RoundAndConvert(bolt.SpacingLongDir, ERoundingPrecision.Hundredth, true);
            }
            else
            {
                bolt.SpacingLongDir = ConstNum.THREE_INCH;
            }

            if (convertUnits && bolt.SpacingTransvDir_User)
            {
                bolt.SpacingTransvDir = NumberConversion.RoundAndConvert(bolt.SpacingTransvDir, ERoundingPrecision.Hundredth, true);
            }
            else
            {
                bolt.SpacingTransvDir = ConstNum.THREE_INCH;
            }

            if (convertUnits && bolt.EdgeDistGusset_User)
            {
                bolt.EdgeDistGusset = NumberConversion.RoundAndConvert(bolt.EdgeDistGusset, ERoundingPrecision.Hundredth, true);
            }
            else
            {
                bolt.EdgeDistGusset = ConstNum.ONE_AND_HALF_INCH;
            }

            if (convertUnits && bolt.EdgeDistLongDir_User)
            {
                bolt.EdgeDistLongDir = NumberConversion.RoundAndConvert(bolt.EdgeDistLongDir, ERoundingPrecision.Hundredth, true);
            }
            else
            {
                bolt.EdgeDistLongDir = ConstNum.ONE_AND_HALF_INCH;
            }

            if (convertUnits && bolt.EdgeDistTransvDir_User)
            {
                bolt.EdgeDistTransvDir = NumberConversion.RoundAndConvert(bolt.EdgeDistTransvDir, ERoundingPrecision.Hundredth, true);
            }
            else
            {
                bolt.EdgeDistTransvDir = ConstNum.ONE_AND_HALF_INCH;
            }

            // This call comes last because it reads the BoltSize set above and, in metric units,
            // replaces the HoleDiameterSTD set above.
            Bolt_Data.SetBoltDimensions(bolt);
        }

        /// <summary>
        /// Set the hole type
        /// <para>
        /// EBoltLimitState - serviceability because shim can not be used
        /// </para>
        /// </summary>
        public static void SetHoleType(Bolt bolt, EBoltHoleType holeType)
        {
            // Only the member fields HoleLength and HoleWidth change here; the support fields keep
            // the values SetBoltDimensions gave them. A holeType with no case changes nothing
            // except raising the LimitState notification.
            switch (holeType)
            {
                // Standard holes get no direction and zero Eincr. The US size is BoltSize plus
                // SIXTEENTH_INCH, without the steel-code check that SetBoltDimensions applies.
                case EBoltHoleType.STD:
                    bolt.HoleDir = EBoltHoleDir.N;
                    bolt.Eincr = 0;
                    if(!bolt.OverrideLimitState)
                    {
                        bolt.LimitState = EBoltLimitState.Serviceability;
                    }
                    if (CommonDataStatic.Units == EUnit.Metric)
                    {
                        // The metric standard hole (BoltSize + 2 mm below 24 mm, else + 3 mm) from
                        // SetBaseValues; the support hole fields are left unchanged.
                        bolt.HoleLength = bolt.HoleWidth = bolt.HoleDiameterSTD;
                    }
                    else
                    {
                        bolt.HoleLength = bolt.HoleWidth = bolt.BoltSize + ConstNum.SIXTEENTH_INCH;
                    }
                    break;
                case EBoltHoleType.OVS:
                    bolt.HoleDir = EBoltHoleDir.B;
                    if(!bolt.OverrideLimitState)
                    {
                        bolt.LimitState = EBoltLimitState.Strength;
                    }

                    // Eincr uses an inclusive bound at 22, while the hole steps use strict bounds.
                    // So a 22 mm bolt gets Eincr 2 and a 28 mm hole (22 plus 6).
                    if (CommonDataStatic.Units == EUnit.Metric)
                    {
                        if (bolt.BoltSize <= 22)
                        {
                            bolt.Eincr = 2;
                        }
                        else
                        {
                            bolt.Eincr = 3;
                        }

                        if (bolt.BoltSize < 22)
                        {
                            bolt.HoleLength = bolt.HoleWidth = bolt.BoltSize + 4;
                        }
                        else if (bolt.BoltSize < 27)
                        {
                            bolt.HoleLength = bolt.HoleWidth = bolt.BoltSize + 6;
                        }
                        else
                        {
                            bolt.HoleLength = bolt.HoleWidth = bolt.BoltSize + 8;
                        }
                    }
                    else
                    {
                        // For example, 0.875 gives Eincr 0.0625 and a 1.0625 hole, while 1.0 gives
                        // Eincr 0.125 and a 1.25 hole.
                        if (bolt.BoltSize < 1)
                        {
                            bolt.Eincr = 0.0625;
                        }
                        else
                        {
                            bolt.Eincr = 0.125;
                        }

                        if (bolt.BoltSize < 0.625)
                        {
                            bolt.HoleLength = bolt.HoleWidth = bolt.BoltSize + 0.125;
                        }
                        else if (bolt.BoltSize < 1)
                        {
                            bolt.HoleLength = bolt.HoleWidth = bolt.BoltSize + 0.1875;
                        }
                        else if (bolt.BoltSize < 1.125)
                        {
                            bolt.HoleLength = bolt.HoleWidth = bolt.BoltSize + 0.25;
                        }
                        else
                        {
                            bolt.HoleLength = bolt.HoleWidth = bolt.BoltSize + 0.3125;
                        }
                    }
                    break;
                case EBoltHoleType.SSLN:
                    bolt.HoleDir = EBoltHoleDir.T;
                    if (!bolt.OverrideLimitState)
                    {
                        bolt.LimitState = EBoltLimitState.Serviceability;
                    }

                    // SSLN and SSLP share SetBoltData and differ only in HoleDir and default
                    // LimitState.
                    SetBoltData(bolt);
                    break;
                case EBoltHoleType.LSLN:
                    bolt.HoleDir = EBoltHoleDir.T;
                    if (!bolt.OverrideLimitState)
                    {
                        bolt.LimitState = EBoltLimitState.Serviceability;
                    }

                    // LSLN rounds the metric slot length down, while LSLP rounds it up. A 22 mm
                    // bolt gives 55 either way, but a 27 mm bolt gives 67.5, which the two
                    // rounding calls treat differently.
                    if (CommonDataStatic.Units == EUnit.Metric)
                    {
                        bolt.Eincr = NumberConversion.RoundWholeUp(0.75 * bolt.BoltSize);
                        bolt.HoleWidth = bolt.HoleDiameterSTD;
                        bolt.HoleLength = NumberConversion.RoundWholeDown(2.5 * bolt.BoltSize);
                    }
                    else
                    {
                        // For example, a 0.75 bolt gives Eincr 0.5625, width 0.8125 and length
                        // 1.875.
                        bolt.Eincr = 0.75 * bolt.BoltSize;
                        bolt.HoleWidth = bolt.BoltSize + 0.0625;
                        bolt.HoleLength = 2.5 * bolt.BoltSize;
                    }
                    break;
                case EBoltHoleType.SSLP:
                    bolt.HoleDir = EBoltHoleDir.L;
                    if (!bolt.OverrideLimitState)
                    {
                        bolt.LimitState = EBoltLimitState.Strength;
                    }
                    SetBoltData(bolt);
                    break;
                case EBoltHoleType.LSLP:
                    bolt.HoleDir = EBoltHoleDir.L;
                    if (!bolt.OverrideLimitState)
                    {
                        bolt.LimitState = EBoltLimitState.Strength;
                    }

                    if (CommonDataStatic.Units == EUnit.Metric)
                    {
                        bolt.Eincr = NumberConversion.RoundWholeUp(0.75 * bolt.BoltSize);
                        bolt.HoleWidth = bolt.HoleDiameterSTD;
                        bolt.HoleLength = NumberConversion.RoundWholeUp(2.5 * bolt.BoltSize);
                    }
                    else
                    {
                        bolt.Eincr = 0.75 * bolt.BoltSize;
                        bolt.HoleWidth = bolt.BoltSize + 0.0625;
                        bolt.HoleLength = 2.5 * bolt.BoltSize;
                    }
                    break;
            }
            // This is raised after every call, even when OverrideLimitState kept the old
            // LimitState.
            bolt.OnPropertyChanged("LimitState");
        }

        /// <summary>
        /// Sets the short slotted hole data
        /// </summary>
        private static void SetBoltData(Bolt bolt)
        {
            // For example, a 20 mm bolt gives Eincr 3 and length 26, while 27 mm moves to Eincr 5
            // and length 37.
            if (CommonDataStatic.Units == EUnit.Metric)
            {
                if (bolt.BoltSize < 27)
                {
                    bolt.Eincr = 3;
                }
                else
                {
                    bolt.Eincr = 5;
                }
                bolt.HoleWidth = bolt.HoleDiameterSTD;

                if (bolt.BoltSize < 22)
                {
                    bolt.HoleLength = bolt.BoltSize + 6;
                }
                else if (bolt.BoltSize < 27)
                {
                    bolt.HoleLength = bolt.BoltSize + 8;
                }
                else
                {
                    bolt.HoleLength = bolt.BoltSize + 10;
                }
            }
            else
            {
                // The US bounds differ: Eincr uses <= 1 but the length steps use < 1. So a 1.0
                // bolt gets Eincr 0.125 with length 1.3125, and 1.25 gets Eincr 0.1875 with length
                // 1.625.
                if (bolt.BoltSize <= 1)
                {
                    bolt.Eincr = 0.125;
                }
                else
                {
                    bolt.Eincr = 0.1875;
                }
                bolt.HoleWidth = bolt.BoltSize + 0.0625;

                if (bolt.BoltSize < 0.625)
                {
                    bolt.HoleLength = bolt.BoltSize + 0.1875;
                }
                else if (bolt.BoltSize < 1)
                {
                    bolt.HoleLength = bolt.BoltSize + 0.25;
                }
                else if (bolt.BoltSize < 1.125)
                {
                    bolt.HoleLength = bolt.BoltSize + 0.3125;
                }
                else
                {
                    bolt.HoleLength = bolt.BoltSize + 0.375;
                }
            }
        }
    }
}
