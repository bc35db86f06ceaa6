/*
 * Provides shared bolt calculations: the nominal shear stress for a moment end plate, the minimum
 * sheared-edge distance, and the shear or slip strength of one bolt. Each method reads the steel
 * code, calc mode, units and seismic settings from CommonData and branches on them. AISC14 usually
 * has its own values, and other codes share a common branch. BoltStrength calls
 * CommonMethods.Pretension and stores the pretension it used in bolt.Pretension, so a later read
 * of that property sees this value.
 */
using Welvatro.Data;
using System;

namespace Welvatro.UI.DataAccess
{
    public static class SteelCodeBolt
    {
        /// <summary>
        /// Returns a stress taken as a fraction of the primary member's Fu, not the bolt's. N bolts
        /// use 0.45 under AISC14 and 0.4 otherwise. All other bolt types use 0.563 under AISC14 and
        /// 0.5 otherwise. Example: Fu = 65 with an N bolt under AISC14 gives 29.25.
        /// </summary>
        public static double GetMomentEndPlateFvv(CommonData data, DetailData member)
        {
            double Fnv;
            // Always reads the primary member entry, whatever member was passed in; that entry must exist in
            // DetailDataDict or the lookup throws.
            DetailData primaryMember = data.DetailDataDict[EMemberType.PrimaryMember];
            if (member.WinConnect.MomentEndPlate.Bolt.BoltType == EBoltType.N)
            {
                if (data.Preferences.SteelCode == ESteelCode.AISC14)
                {
                    Fnv = 0.45 * primaryMember.Material.Fu;
                }
                else
                {
                    Fnv = 0.4 * primaryMember.Material.Fu;
                }
            }
            else if (data.Preferences.SteelCode == ESteelCode.AISC14)
            {
                Fnv = 0.563 * primaryMember.Material.Fu;
            }
            else
            {
                Fnv = 0.5 * primaryMember.Material.Fu;
            }
            return Fnv;
        }
        /// <summary>
        /// Minimum sheared-edge distance for a bolt. Under AISC14 it defers to the rolled-edge
        /// rule; otherwise it uses a size-banded table. Units other than Metric or US return 0, so
        /// callers treating 0 as a real minimum will pass any edge distance.
        /// </summary>
        public static double ShearedEdge(CommonData data, Bolt bolt)
        {
            double eh = 0;

            // The null check guards only the AISC14 test. When Preferences is null, the unit table
            // below is used.
            if (data.Preferences != null && data.Preferences.SteelCode == ESteelCode.AISC14)
            {
                eh = CommonMethods.RolledEdge(data, bolt);
            }
            else
            {
                switch (data.Units)
                {
                    // Metric sizes fall into bands upward: size 20 gives 34, size 21 gives 38, and
                    // anything over 36 gives 1.75 × size.
                    case EUnit.Metric:
                        if (bolt.BoltSize <= 16)
                        {
                            eh = 28;
                        }
                        else if (bolt.BoltSize <= 20)
                        {
                            eh = 34;
                        }
                        else if (bolt.BoltSize <= 22)
                        {
                            eh = 38;
                        }
                        else if (bolt.BoltSize <= 24)
                        {
                            eh = 42;
                        }
                        else if (bolt.BoltSize <= 27)
                        {
                            eh = 48;
                        }
                        else if (bolt.BoltSize <= 30)
                        {
                            eh = 52;
                        }
                        else if (bolt.BoltSize <= 36)
                        {
                            eh = 64;
                        }
                        else
                        {
                            eh = 1.75 * bolt.BoltSize;
                        }
                        break;

                    // US sizes add a margin that grows with size. 0.75 gives 0.75 + 0.5 = 1.25,
                    // 1.125 gives 2.0, and anything over 1.25 gives 1.75 × size, so 1.5 gives
                    // 2.625.
                    case EUnit.US:
                        if (bolt.BoltSize <= 0.5)
                        {
                            eh = bolt.BoltSize + 0.375;
                        }
                        else if (bolt.BoltSize <= 0.75)
                        {
                            eh = bolt.BoltSize + 0.5;
                        }
                        else if (bolt.BoltSize <= 0.875)
                        {
                            eh = bolt.BoltSize + 0.625;
                        }
                        else if (bolt.BoltSize <= 1)
                        {
                            eh = bolt.BoltSize + 0.75;
                        }
                        else if (bolt.BoltSize <= 1.125)
                        {
                            eh = bolt.BoltSize + 0.875;
                        }
                        else if (bolt.BoltSize <= 1.25)
                        {
                            eh = bolt.BoltSize + 1;
                        }
                        else
                        {
                            eh = 1.75 * bolt.BoltSize;
                        }
                        break;

                    default:
                        break;
                }
            }

            return eh;

        }
        /// <summary>
        /// Design shear (or slip) strength of one bolt: stress times gross bolt area. The result is
        /// in force units, and Metric values are divided by 1000. As a side effect it overwrites
        /// bolt.Pretension.
        /// </summary>
        public static double BoltStrength(CommonData data, Bolt bolt)
        {
            double Fnv = 0;

            #region "Fu for A307"

            // Fu is nonzero only for A307, and it is used only by the fallback pretension below.
            double Fu;
            if (bolt.ASTMType == EBoltASTM.A307)
            {
                Fu = data.CommonNumbers.FIOMEGA0_75 * 0.75 * bolt.ASTM.Fu;
            }
            else
            {
                Fu = 0.0;
            }
            #endregion

            #region "To, db for pretension"
            double to, db_Hole, Tb, Ab, rm, phi;

            #endregion

            #region "rm = Rev.Stress Multiplier"
            // Under AISC13, phi depends on the limit state: serviceability gives 1/1.5 (ASD) or
            // 1.0 (LRFD), and other limit states give 1/1.76 or 0.85. Under any other code, phi
            // depends on hole type. rm is 0.5 for ASD and 0.75 for LRFD in both branches.
            if (data.Preferences.SteelCode == ESteelCode.AISC13)
            {
                if (data.Preferences.CalcMode == ECalcMode.ASD)
                {
                    rm = 0.5;
                    phi = bolt.LimitState == EBoltLimitState.Serviceability ? 1.0 / 1.5 : 1.0 / 1.76;
                }
                else
                {
                    rm = 0.75;
                    phi = bolt.LimitState == EBoltLimitState.Serviceability ? 1.0 : 0.85;
                }
            }
            else
            {
                switch (bolt.HoleType)
                {
                    case EBoltHoleType.STD:
                    case EBoltHoleType.SSLN:
                        phi = data.Preferences.CalcMode == ECalcMode.ASD ? 1.0 / 1.5 : 1.0;
                        break;
                    case EBoltHoleType.OVS:
                    case EBoltHoleType.SSLP:
                        phi = data.Preferences.CalcMode == ECalcMode.ASD ? 1.0 / 1.76 : 0.85;
                        break;
                    // Hole types other than STD, SSLN, OVS and SSLP take the lowest factor (1/2.14
                    // ASD, 0.7 LRFD).
                    default:
                        phi = data.Preferences.CalcMode == ECalcMode.ASD ? 1.0 / 2.14 : 0.7;
                        break;
                }

                if (data.Preferences.CalcMode == ECalcMode.ASD)
                {
                    rm = 0.5;
                }
                else
                {
                    rm = 0.75;
                }
            }
            #endregion

            Ab = Math.Pow(bolt.BoltSize, 2) * Math.PI / 4;

            bolt.Pretension = CommonMethods.Pretension(data, bolt);
            // A zero pretension is replaced by 0.7 × 0.75 × Fu × Ab. Fu is zero for every grade
            // except A307, so only A307 bolts get a nonzero fallback.
            if (bolt.Pretension == 0.0)
            {
                bolt.Pretension = Fu * Ab * 0.7 * 0.75;
            }

            switch (bolt.BoltType)
            {
                case EBoltType.SC:
                    #region "Mean Slip Co-Efficient (Ks)"
                    // Surface class A gives 0.35 under AISC13 and 0.3 otherwise. Class C gives
                    // 0.35, and any other class gives 0.5.
                    switch (bolt.SurfaceClass)
                    {
                        case EBoltSurfaceClass.A:
                            if (data.Preferences.SteelCode == ESteelCode.AISC13)
                                to = 0.35;
                            else
                                to = 0.3;
                            break;
                        case EBoltSurfaceClass.C:
                            to = 0.35;
                            break;
                        default:
                            to = 0.5;
                            break;
                    }
                    #endregion

                    #region "db_Hole"
                    // db_Hole enters the slip formula only under AISC13. Other codes use
                    // bolt.FillerFactor in its place.
                    switch (bolt.HoleType)
                    {
                        case EBoltHoleType.STD:
                            db_Hole = 1;
                            break;
                        case EBoltHoleType.OVS:
                        case EBoltHoleType.SSLP:
                        case EBoltHoleType.SSLN:
                            db_Hole = 0.85;
                            break;
                        default:
                            db_Hole = 0.70;
                            break;
                    }
                    #endregion

                    // Ab is multiplied back in at the end, so the force is phi × 1.13 × to ×
                    // (db_Hole or FillerFactor) × Pretension. Example: AISC14, LRFD, standard
                    // hole, class A, FillerFactor 1, pretension 28 gives 1.0 × 1.13 × 0.3 × 1 × 28
                    // ≈ 9.49.
                    if (data.Preferences.SteelCode == ESteelCode.AISC13)
                    {
                        Fnv = phi * 1.13 * to * db_Hole * bolt.Pretension / Ab;
                    }
                    else
                    {
                        Fnv = phi * 1.13 * to * bolt.FillerFactor * bolt.Pretension / Ab;
                    }

                    // The override needs all three conditions: seismic design, a gravity-only
                    // response and standard holes. It then swaps the slip stress for a fixed A325
                    // or A490 stress times rm. Other grades keep the slip stress, which is still
                    // scaled by rm.
                    if (data.Preferences.Seismic == ESeismic.Seismic &&
                        data.SeismicSettings.Response == EResponse.Gravity_Only_Design &&
                        bolt.HoleType == EBoltHoleType.STD)
                    {
                        switch (bolt.ASTMType)
                        {
                            case EBoltASTM.A325:
                                if (data.Preferences.SteelCode == ESteelCode.AISC14)
                                    Fnv = data.Units == EUnit.US ? 68 : 457;
                                else
                                    Fnv = data.Units == EUnit.US ? 60 : 414;
                                break;
                            case EBoltASTM.A490:
                                if (data.Preferences.SteelCode == ESteelCode.AISC14)
                                    Fnv = data.Units == EUnit.US ? 84 : 579;
                                else
                                    Fnv = data.Units == EUnit.US ? 75 : 520;
                                break;
                        }

                        Fnv *= rm;
                    }
                    break;
                case EBoltType.N:
                    // A307 takes the edition's Fnv from its own Fu. Other grades outside A325 and
                    // A490 leave Fnv at 0 for N and X bolts, so the bolt strength comes out zero.
                    switch (bolt.ASTMType)
                    {
                        case EBoltASTM.A325:
                            // AISC14 takes the higher table (54 or 68 in US units). Any other
                            // code, AISC13 or AISC15 alike, falls to 48 or 60.
                            if (data.Preferences.SteelCode == ESteelCode.AISC14)
                                Fnv = data.Units == EUnit.US ? 54 : 372;
                            else
                                Fnv = data.Units == EUnit.US ? 48 : 330;
                            break;
                        case EBoltASTM.A490:
                            if (data.Preferences.SteelCode == ESteelCode.AISC14)
                                Fnv = data.Units == EUnit.US ? 68 : 457;
                            else
                                Fnv = data.Units == EUnit.US ? 60 : 414;
                            break;
                        case EBoltASTM.A307:
                            Fnv = SteelCode_Interface.GetBoltTensionFv(data, bolt, bolt.ASTM.Fu);
                            break;
                    }

                    // Example: US A325 N bolt under AISC14 in LRFD: 54 × 0.75 = 40.5. A 0.875 bolt
                    // (area 0.6013) then gives about 24.4.
                    Fnv *= rm;
                    break;
                case EBoltType.X:
                    // For A325 and A490, X bolts use the next stress step above N bolts in both
                    // tables, so A325 X matches A490 N.
                    switch (bolt.ASTMType)
                    {
                        case EBoltASTM.A325:
                            if (data.Preferences.SteelCode == ESteelCode.AISC14)
                                Fnv = data.Units == EUnit.US ? 68 : 457;
                            else
                                Fnv = data.Units == EUnit.US ? 60 : 414;
                            break;
                        case EBoltASTM.A490:
                            if (data.Preferences.SteelCode == ESteelCode.AISC14)
                                Fnv = data.Units == EUnit.US ? 84 : 579;
                            else
                                Fnv = data.Units == EUnit.US ? 75 : 520;
                            break;
                        case EBoltASTM.A307:
                            Fnv = SteelCode_Interface.GetBoltTensionFv(data, bolt, bolt.ASTM.Fu);
                            break;
                    }

                    Fnv *= rm;
                    break;
                default:
                    break;
            }

            // Example: Metric A325 N bolt under AISC14 in LRFD: 372 × 0.75 = 279. Size 20 (area
            // 314.16) gives 87651, which is returned as 87.65.
            Tb = Fnv * Math.Pow(bolt.BoltSize, 2) * Math.PI / 4;

            if (data.Units == EUnit.Metric)
                return Tb / 1000.0;
            else
                return Tb;
        }



    }
}
