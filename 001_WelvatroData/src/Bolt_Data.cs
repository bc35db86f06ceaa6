/*
 * Holds the table of selectable bolt sizes and derives a Bolt's hole dimensions from its size,
 * index, hole type and slot flags, together with the unit and steel-code settings in
 * CommonDataStatic. BoltSizes gives each size in US, converted-metric and plain-metric form, keyed
 * by Index. Bolt_Methods.SetBaseValues reads BoltSize from that table by BoltIndex, then calls
 * SetBoltDimensions. SetBoltDimensions writes the metric standard hole diameter and the four
 * member and support hole fields. US values are BoltSize plus stepped increments. Metric values
 * come from per-index tables for indexes 0 to 7, with formula fallbacks for any other index.
 */
using System;
using System.Collections.Generic;

namespace Welvatro.Data
{
    /// <summary>
    /// Static class of all the bolt data.
    /// <para>
    /// Sizes, standard hole size
    /// </para>
    /// </summary>
    public static class Bolt_Data
    {
        /// <summary>
        /// List of all BoltSizeData for the bolt size selection
        /// </summary>
        public static List<BoltSizeData> BoltSizes
        {
            // A new list is built on every read, so a caller may change or sort the result without
            // affecting other callers, at the cost of allocating the list and its entries each
            // time. Index equals the list position. SetBaseValues picks an entry with First on
            // Index, so each Index must stay unique. SizeMetric is the exact inch conversion shown
            // in NameMetric, while SizeMetricNotConverted is a separate whole-millimetre size. For
            // example, index 3 is 25.4 converted but 24 not converted.
            get
            {
                return new List<BoltSizeData>
                {
                    new BoltSizeData(){Index=0,SizeUS=0.625,NameUS="5/8\"",SizeMetric=15.875,NameMetric="15.875 (5/8\")",SizeMetricNotConverted=16,NameMetricNotConverted="16"},
                    new BoltSizeData(){Index=1,SizeUS=0.75,NameUS="3/4\"",SizeMetric=19.05,NameMetric="19.050 (3/4\")",SizeMetricNotConverted=20,NameMetricNotConverted="20"},
                    new BoltSizeData(){Index=2,SizeUS=0.875,NameUS="7/8\"",SizeMetric=22.225,NameMetric="22.225 (7/8\")",SizeMetricNotConverted=22,NameMetricNotConverted="22"},
                    new BoltSizeData(){Index=3,SizeUS=1,NameUS="1\"",SizeMetric=25.4,NameMetric="25.400 (1\")",SizeMetricNotConverted=24,NameMetricNotConverted="24"},
                    new BoltSizeData(){Index=4,SizeUS=1.125,NameUS="1 1/8\"",SizeMetric=28.575,NameMetric="28.575 (1 1/8\")",SizeMetricNotConverted=27,NameMetricNotConverted="27"},
                    new BoltSizeData(){Index=5,SizeUS=1.25,NameUS="1 1/4\"",SizeMetric=31.75,NameMetric="31.750 (1 1/4\")",SizeMetricNotConverted=30,NameMetricNotConverted="30"},
                    new BoltSizeData(){Index=6,SizeUS=1.375,NameUS="1 3/8\"",SizeMetric=34.925,NameMetric="34.925 (1 3/8\")",SizeMetricNotConverted=36,NameMetricNotConverted="36"},
                    new BoltSizeData(){Index=7,SizeUS=1.5,NameUS="1 1/2\"",SizeMetric=38.1,NameMetric="38.100 (1 1/2\")",SizeMetricNotConverted=42,NameMetricNotConverted="42"}
                };
            }
        }

        /// <summary>
        /// Standard bolt hole size and the hole dimensions for the bolt's hole type.
        /// <para>
        /// Metric = BoltSize + 2 mm below 24 mm, otherwise BoltSize + 3 mm
        /// </para>
        /// </summary>
        internal static void SetBoltDimensions(Bolt bolt)
        {
            // Only metric units set HoleDiameterSTD here. In US units it keeps its existing value,
            // which SetBaseValues sets to ELEVEN_SIXTEENTHS_INCH just before calling. It is
            // written ahead of the hole-type switch, but no branch below reads it.
            if (CommonDataStatic.Units == EUnit.Metric)
            {
                // The bound is strict: a 22 mm bolt gets 24 mm, while a 24 mm bolt already takes
                // the else branch and gets 27 mm.
                if (bolt.BoltSize < 24.0)
                {
                    bolt.HoleDiameterSTD = bolt.BoltSize + 2;
                }
                else
                {
                    bolt.HoleDiameterSTD = bolt.BoltSize + 3;
                }
            }

            // Each branch writes HoleLength and HoleWidth for the member and HoleLengthSupport and
            // HoleWidthSupport for the support. A hole type with no case leaves all four fields as
            // they were.
            switch (bolt.HoleType)
            {
                case EBoltHoleType.STD:
                    if (CommonDataStatic.Units == EUnit.US)
                    {
                        // The increment stays SIXTEENTH_INCH unless the steel code is AISC15 or
                        // AISC16 and the bolt is larger than 0.875. A bolt of exactly 0.875 keeps
                        // the smaller increment, while 1.0 under AISC16 becomes 1.0 plus
                        // ONE_EIGHTH_INCH.
                        double increment = ConstNum.SIXTEENTH_INCH;
                        // A null Preferences counts as neither steel code, so the increment stays
                        // SIXTEENTH_INCH.
                        if (CommonDataStatic.Preferences != null)
                        {
                            if (CommonDataStatic.Preferences.SteelCode == ESteelCode.AISC15 ||
                                CommonDataStatic.Preferences.SteelCode == ESteelCode.AISC16)
                            {
                                if (bolt.BoltSize > 0.875)
                                {
                                    increment = ConstNum.ONE_EIGHTH_INCH;
                                }
                            }
                        }
                        // A standard hole gets one value in all four member and support fields.
                        bolt.HoleLength = bolt.BoltSize + increment;
                        bolt.HoleWidth = bolt.BoltSize + increment;
                        bolt.HoleLengthSupport = bolt.BoltSize + increment;
                        bolt.HoleWidthSupport = bolt.BoltSize + increment;
                    }
                    else
                    {
                        // Metric standard holes are looked up by BoltIndex, not BoltSize, so each
                        // row matches the BoltSizes entry with the same Index. For example, index
                        // 2 gives 24 mm in every field.
                        switch (bolt.BoltIndex)
                        {
                            case 0:
                                bolt.HoleLength = 18.0;
                                bolt.HoleWidth = 18.0;
                                bolt.HoleLengthSupport = 18.0;
                                bolt.HoleWidthSupport = 18.0;
                                break;
                            case 1:
                                bolt.HoleLength = 22.0;
                                bolt.HoleWidth = 22.0;
                                bolt.HoleLengthSupport = 22.0;
                                bolt.HoleWidthSupport = 22.0;
                                break;
                            case 2:
                                bolt.HoleLength = 24.0;
                                bolt.HoleWidth = 24.0;
                                bolt.HoleLengthSupport = 24.0;
                                bolt.HoleWidthSupport = 24.0;
                                break;
                            case 3:
                                bolt.HoleLength = 27.0;
                                bolt.HoleWidth = 27.0;
                                bolt.HoleLengthSupport = 27.0;
                                bolt.HoleWidthSupport = 27.0;
                                break;
                            case 4:
                                bolt.HoleLength = 30.0;
                                bolt.HoleWidth = 30.0;
                                bolt.HoleLengthSupport = 30.0;
                                bolt.HoleWidthSupport = 30.0;
                                break;
                            case 5:
                                bolt.HoleLength = 33.0;
                                bolt.HoleWidth = 33.0;
                                bolt.HoleLengthSupport = 33.0;
                                bolt.HoleWidthSupport = 33.0;
                                break;
                            case 6:
                                bolt.HoleLength = 39.0;
                                bolt.HoleWidth = 39.0;
                                bolt.HoleLengthSupport = 39.0;
                                bolt.HoleWidthSupport = 39.0;
                                break;
                            case 7:
                                bolt.HoleLength = 45.0;
                                bolt.HoleWidth = 45.0;
                                bolt.HoleLengthSupport = 45.0;
                                bolt.HoleWidthSupport = 45.0;
                                break;
                            // An index outside 0 to 7 falls back to BoltSize plus 3 mm.
                            default:
                                bolt.HoleLength = bolt.BoltSize + 3.0;
                                bolt.HoleWidth = bolt.BoltSize + 3.0;
                                bolt.HoleLengthSupport = bolt.BoltSize + 3.0;
                                bolt.HoleWidthSupport = bolt.BoltSize + 3.0;
                                break;
                            }
                        }
                        break;
                case EBoltHoleType.OVS:
                    if (CommonDataStatic.Units == EUnit.US)
                    {
                        // The oversized US increment depends on BoltSize only: exactly 0.5 gets
                        // ONE_EIGHTH_INCH, anything else below 1.0 gets THREE_SIXTEENTHS_INCH,
                        // exactly 1.0 gets QUARTER_INCH, and anything larger gets
                        // FIVE_SIXTEENTHS_INCH. For example, 0.75 becomes 0.75 plus
                        // THREE_SIXTEENTHS_INCH. The checks on 0.5 and 1.0 are exact double
                        // comparisons.
                        double increment = 0.0;

                        if(bolt.BoltSize == 0.5)
                        {
                            increment = ConstNum.ONE_EIGHTH_INCH;
                        }
                        else if(bolt.BoltSize < 1.0)
                        {
                            increment = ConstNum.THREE_SIXTEENTHS_INCH;
                        }
                        else if(bolt.BoltSize == 1.0)
                        {
                            increment = ConstNum.QUARTER_INCH;
                        }
                        else
                        {
                            increment = ConstNum.FIVE_SIXTEENTHS_INCH;
                        }
                        // As with standard holes, an oversized hole gets the same value in every
                        // member and support field.
                        bolt.HoleLength = bolt.BoltSize + increment;
                        bolt.HoleWidth = bolt.BoltSize + increment;
                        bolt.HoleLengthSupport = bolt.BoltSize + increment;
                        bolt.HoleWidthSupport = bolt.BoltSize + increment;
                        bolt.HoleWidthSupport = bolt.BoltSize + increment;
                    }
                    else
                    {
                        // Metric oversized holes use a per-index table, where for example index 4
                        // gives 35 mm. Any other index falls back to BoltSize plus 8 mm.
                        switch (bolt.BoltIndex)
                        {
                            case 0:
                                bolt.HoleLength = 20;
                                bolt.HoleWidth = 20;
                                bolt.HoleLengthSupport = 20;
                                bolt.HoleWidthSupport = 20;
                                break;
                            case 1:
                                bolt.HoleLength = 24;
                                bolt.HoleWidth = 24;
                                bolt.HoleLengthSupport = 24;
                                bolt.HoleWidthSupport = 24;
                                break;
                            case 2:
                                bolt.HoleLength = 28.0;
                                bolt.HoleWidth = 28.0;
                                bolt.HoleLengthSupport = 28.0;
                                bolt.HoleWidthSupport = 28.0;
                                break;
                            case 3:
                                bolt.HoleLength = 30.0;
                                bolt.HoleWidth = 30.0;
                                bolt.HoleLengthSupport = 30.0;
                                bolt.HoleWidthSupport = 30.0;
                                break;
                            case 4:
                                bolt.HoleLength = 35.0;
                                bolt.HoleWidth = 35.0;
                                bolt.HoleLengthSupport = 35.0;
                                bolt.HoleWidthSupport = 35.0;
                                break;
                            case 5:
                                bolt.HoleLength = 38.0;
                                bolt.HoleWidth = 38.0;
                                bolt.HoleLengthSupport = 38.0;
                                bolt.HoleWidthSupport = 38.0;
                                break;
                            case 6:
                                bolt.HoleLength = 44.0;
                                bolt.HoleWidth = 44.0;
                                bolt.HoleLengthSupport = 44.0;
                                bolt.HoleWidthSupport = 44.0;
                                break;
                            case 7:
                                bolt.HoleLength = 50.0;
                                bolt.HoleWidth = 50.0;
                                bolt.HoleLengthSupport = 50.0;
                                bolt.HoleWidthSupport = 50.0;
                                break;
                            default:
                                bolt.HoleLength = bolt.BoltSize + 8;
                                bolt.HoleWidth = bolt.BoltSize + 8;
                                bolt.HoleLengthSupport = bolt.BoltSize + 8;
                                bolt.HoleWidthSupport = bolt.BoltSize + 8;
                                break;
                            }
                        }
                        break;
                    // Both short-slot hole types first compute a slot length and a hole width. The
                    // slot flags below then decide which member and support fields receive the
                    // long dimension.
                    case EBoltHoleType.SSLN:
                    case EBoltHoleType.SSLP:
                        double holeLength;
                        double holeWidth;

                        // US slot sizes are derived from BoltSize and metric ones from the
                        // BoltIndex table. Both branches assign holeLength and holeWidth on every
                        // path, which C# requires before the flag checks read them.
                        if (CommonDataStatic.Units == EUnit.US)
                        {
                            // The slot length uses strict less-than steps on BoltSize. Below
                            // FIVE_EIGHTS_INCH it adds THREE_SIXTEENTHS_INCH, below ONE_INCH it
                            // adds QUARTER_INCH, below ONE_AND_EIGHTH_INCH it adds
                            // FIVE_SIXTEENTHS_INCH, and otherwise it adds THREE_EIGHTS_INCH. For
                            // example, 0.875 gets QUARTER_INCH, and exactly 1.0 moves up to
                            // FIVE_SIXTEENTHS_INCH.
                            if (bolt.BoltSize < ConstNum.FIVE_EIGHTS_INCH)
                            {
                                holeLength = bolt.BoltSize + ConstNum.THREE_SIXTEENTHS_INCH;
                            }
                            else if (bolt.BoltSize < ConstNum.ONE_INCH)
                            {
                                holeLength = bolt.BoltSize + ConstNum.QUARTER_INCH;
                            }
                            else if (bolt.BoltSize < ConstNum.ONE_AND_EIGHTH_INCH)
                            {
                                holeLength = bolt.BoltSize + ConstNum.FIVE_SIXTEENTHS_INCH;
                            }
                            else
                            {
                                holeLength = bolt.BoltSize + ConstNum.THREE_EIGHTS_INCH;
                            }

                            // The width follows the standard-hole rule, but Preferences is
                            // dereferenced here without a null check. It must therefore be set
                            // whenever a US bolt larger than 0.875 reaches this line.
                            double widthIncrement = ConstNum.SIXTEENTH_INCH;
                            if (bolt.BoltSize > 0.875)
                            {
                                if (CommonDataStatic.Preferences.SteelCode == ESteelCode.AISC15 ||
                                    CommonDataStatic.Preferences.SteelCode == ESteelCode.AISC16)
                                {
                                    widthIncrement = ConstNum.ONE_EIGHTH_INCH;
                                }
                            }
                            holeWidth = bolt.BoltSize + widthIncrement;
                        }
                        else
                        {
                            // Metric short slots come per index as length and width pairs, for
                            // example 22 by 18 for index 0. Any other index uses BoltSize plus 10
                            // for the length and BoltSize plus 3 for the width.
                            switch (bolt.BoltIndex)
                            {
                                case 0:
                                    holeLength = 22;
                                    holeWidth = 18;
                                    break;
                                case 1:
                                    holeLength = 26;
                                    holeWidth = 22;
                                    break;
                                case 2:
                                    holeLength = 30;
                                    holeWidth = 24;
                                    break;
                                case 3:
                                    holeLength = 32;
                                    holeWidth = 27;
                                    break;
                                case 4:
                                    holeLength = 37;
                                    holeWidth = 30;
                                    break;
                                case 5:
                                    holeLength = 40;
                                    holeWidth = 33;
                                    break;
                                case 6:
                                    holeLength = 46;
                                    holeWidth = 39;
                                    break;
                                case 7:
                                    holeLength = 52;
                                    holeWidth = 45;
                                    break;
                                default:
                                    holeLength = bolt.BoltSize + 10;
                                    holeWidth = bolt.BoltSize + 3;
                                    break;
                            }
                        }

                        // Because && binds tighter than ||, each test is two flag pairs joined by
                        // OR, and the first matching branch wins. Here the slot is in the member
                        // only: HoleLength gets holeLength, and the support gets a plain hole of
                        // holeWidth both ways. Since the branches are tried in order, Slot0 set
                        // alone together with Slot3 set alone still lands in this first branch.
                        if (bolt.Slot0 && !bolt.Slot1 || bolt.Slot2 && !bolt.Slot3)
                        {
                            bolt.HoleLength = holeLength;
                            bolt.HoleWidth = holeWidth;
                            bolt.HoleLengthSupport = holeWidth;
                            bolt.HoleWidthSupport = holeWidth;
                        }
                        else if (!bolt.Slot0 && bolt.Slot1 || !bolt.Slot2 && bolt.Slot3)
                        {
                            // This branch puts the slot in the support only. The member gets a
                            // plain hole of holeWidth, and HoleLengthSupport carries the slot
                            // length.
                            bolt.HoleLength = holeWidth;
                            bolt.HoleWidth = holeWidth;
                            bolt.HoleLengthSupport = holeLength;
                            bolt.HoleWidthSupport = holeWidth;
                        }
                        else if (bolt.Slot0 && bolt.Slot1 || bolt.Slot2 && bolt.Slot3)
                        {
                            // Here both member and support get holeLength by holeWidth. For
                            // example, metric index 1 gives 26 by 22 on each.
                            bolt.HoleLength = holeLength;
                            bolt.HoleWidth = holeWidth;
                            bolt.HoleLengthSupport = holeLength;
                            bolt.HoleWidthSupport = holeWidth;
                        }
                        else
                        {
                            // This branch runs when no pattern matched, for example when all four
                            // flags are false. Length and width are swapped, so the slot length
                            // lands in both width fields.
                            bolt.HoleLength = holeWidth;
                            bolt.HoleWidth = holeLength;
                            bolt.HoleLengthSupport = holeWidth;
                            bolt.HoleWidthSupport = holeLength;
                        }
                        break;
                    case EBoltHoleType.LSLN:
                    case EBoltHoleType.LSLP:
                        // Long slots follow the same two steps as short slots, with a longer slot
                        // length.
                        if (CommonDataStatic.Units == EUnit.US)
                        {
                            // The width uses the same steel-code rule as standard holes, and the
                            // length is 2.5 times BoltSize. For example, a 0.75 bolt gives a
                            // length of 1.875.
                            double increment = ConstNum.SIXTEENTH_INCH;
                            if (bolt.BoltSize > 0.875)
                            {
                                if (CommonDataStatic.Preferences.SteelCode == ESteelCode.AISC15 ||
                                    CommonDataStatic.Preferences.SteelCode == ESteelCode.AISC16)
                                {
                                    increment = ConstNum.ONE_EIGHTH_INCH;
                                }
                            }
                            holeWidth = bolt.BoltSize + increment;
                            holeLength = bolt.BoltSize * 2.5;
                        }
                        else
                        {
                            // As in the US branch, holeLength is the slot length and holeWidth the
                            // standard hole width.
                            switch (bolt.BoltIndex)
                            {
                                case 0:
                                    holeLength = 40;
                                    holeWidth = 18;
                                    break;
                                case 1:
                                    holeLength = 50;
                                    holeWidth = 22;
                                    break;
                                case 2:
                                    holeLength = 55;
                                    holeWidth = 24;
                                    break;
                                case 3:
                                    holeLength = 60;
                                    holeWidth = 27;
                                    break;
                                case 4:
                                    holeLength = 67;
                                    holeWidth = 30;
                                    break;
                                case 5:
                                    holeLength = 75;
                                    holeWidth = 33;
                                    break;
                                case 6:
                                    holeLength = 90;
                                    holeWidth = 39;
                                    break;
                                case 7:
                                    holeLength = 105;
                                    holeWidth = 45;
                                    break;
                                // Any other index uses 2.5 times BoltSize for the length and
                                // BoltSize plus 3 for the width. For example, a 20 mm size gives
                                // 50 by 23.
                                default:
                                    holeLength = bolt.BoltSize * 2.5;
                                    holeWidth = bolt.BoltSize + 3;
                                    break;
                            }
                        }

                        // The flag rules and branch order match the short-slot case; only the slot
                        // length differs.
                        if (bolt.Slot0 && !bolt.Slot1 || bolt.Slot2 && !bolt.Slot3)
                        {
                            bolt.HoleLength = holeLength;
                            bolt.HoleWidth = holeWidth;
                            bolt.HoleLengthSupport = holeWidth;
                            bolt.HoleWidthSupport = holeWidth;
                        }
                        else if (!bolt.Slot0 && bolt.Slot1 || !bolt.Slot2 && bolt.Slot3)
                        {
                            bolt.HoleLength = holeWidth;
                            bolt.HoleWidth = holeWidth;
                            bolt.HoleLengthSupport = holeLength;
                            bolt.HoleWidthSupport = holeWidth;
                        }
                        else if (bolt.Slot0 && bolt.Slot1 || bolt.Slot2 && bolt.Slot3)
                        {
                            bolt.HoleLength = holeLength;
                            bolt.HoleWidth = holeWidth;
                            bolt.HoleLengthSupport = holeLength;
                            bolt.HoleWidthSupport = holeWidth;
                        }
                        else
                        {
                            bolt.HoleLength = holeWidth;
                            bolt.HoleWidth = holeLength;
                            bolt.HoleLengthSupport = holeWidth;
                            bolt.HoleWidthSupport = holeLength;
                        }
                        break;
                }
        }
    }
}
