/*
 * Computes the design shear or slip strength of one bolt, with separate stress values for AISC15
 * and for every other steel code. It picks a resistance factor by hole type and a stress
 * multiplier, computes a pretension or falls back to one, and chooses a nominal stress by bolt
 * type, grade and units. It then converts that stress to a per-bolt force. As a side effect it
 * writes bolt.Pretension, and Metric results are divided by 1000.
 */
namespace Welvatro.UI.DataAccess
{
	using Welvatro.Data;
	using System;

	internal class AISC14_15_BoltStrength
	{
		internal double GetBoltStrength(CommonData data, Bolt bolt)
		{
			double Fnv = 0.0;

			double Fu;
			if (bolt.ASTMType == EBoltASTM.A307)
			{
				Fu = data.CommonNumbers.FIOMEGA0_75 * 0.75 * bolt.ASTM.Fu;
			}
			else
			{
				Fu = 0.0;
			}

			double to, db_Hole;
			// db_Hole works as the ASD/LRFD resistance factor by hole type: STD and SSLN give
			// 1/1.5 or 1.0, OVS and SSLP give 1/1.76 or 0.85, and any other type gives 1/2.14 or
			// 0.7.
			switch (bolt.HoleType)
			{
				case EBoltHoleType.STD:
				case EBoltHoleType.SSLN:
					db_Hole = data.CalcMode == ECalcMode.ASD ? 1.0 / 1.5 : 1d;
					break;
				case EBoltHoleType.OVS:
				case EBoltHoleType.SSLP:
					db_Hole = data.CalcMode == ECalcMode.ASD ? 1.0 / 1.76 : 0.85;
					break;
				default:
					db_Hole = data.CalcMode == ECalcMode.ASD ? 1.0 / 2.14 : 0.7;
					break;
			}

			double Ab;
			double rm;
			// SeismicSafetyFactor takes precedence over the calc mode and gives 0.9 in both ASD
			// and LRFD.
			if (data.Preferences.SeismicSafetyFactor)
			{
				rm = 0.9;
			}
			else if (data.CalcMode == ECalcMode.ASD)
			{
				rm = 0.5;
			}
			else
			{
				rm = 0.75;
			}

			Ab = Math.Pow(bolt.BoltSize, 2) * Math.PI / 4;

			bolt.Pretension = CommonMethods.Pretension(data, bolt);
			// Fu is nonzero only for A307. For other grades a zero pretension therefore stays
			// zero, and so does the slip strength below.
			if (bolt.Pretension == 0)
			{
				bolt.Pretension = Fu * Ab * 0.7 * 0.75;
			}

			switch (bolt.BoltType)
			{
				case EBoltType.SC:
					switch (bolt.SurfaceClass)
					{
						case EBoltSurfaceClass.A:
							to = 0.3;
							break;
						case EBoltSurfaceClass.C:
							to = 0.35;
							break;
						default:
							to = 0.5;
							break;
					}

					// Ab is multiplied back in at the end, so the slip force is db_Hole × 1.13 ×
					// to × FillerFactor × Pretension. Bolt size enters only through the
					// pretension.
					Fnv = db_Hole * 1.13 * to * bolt.FillerFactor * bolt.Pretension / Ab;

					// With seismic design and standard holes, A325 and A490 replace the slip
					// stress with a fixed stress. Other grades keep the slip stress, but it is
					// still scaled by rm.
					if (data.Preferences.Seismic == ESeismic.Seismic && bolt.HoleType == EBoltHoleType.STD)
					{
						switch (bolt.ASTMType)
						{
							case EBoltASTM.A325:
								if (data.SteelCode == ESteelCode.AISC15)
								{
									Fnv = data.Units == EUnit.US ? 68 : 470;
								}
								else
								{
									Fnv = data.Units == EUnit.US ? 68 : 469;
								}
								break;
							case EBoltASTM.A490:
								if (data.SteelCode == ESteelCode.AISC15)
								{
									Fnv = data.Units == EUnit.US ? 84 : 580;
								}
								else
								{
									Fnv = data.Units == EUnit.US ? 84 : 579;
								}
								break;
						}

						Fnv *= rm;
					}
					break;
				case EBoltType.N:
					switch (bolt.ASTMType)
					{
						case EBoltASTM.A325:
							if (data.SteelCode == ESteelCode.AISC15)
							{
								Fnv = data.Units == EUnit.US ? 54 : 370;
							}
							else
							{
								Fnv = data.Units == EUnit.US ? 54 : 372;
							}
							break;
						case EBoltASTM.A490:
							if (data.SteelCode == ESteelCode.AISC15)
							{
								Fnv = data.Units == EUnit.US ? 68 : 470;
							}
							else
							{
								Fnv = data.Units == EUnit.US ? 68 : 469;
							}
							break;
						case EBoltASTM.A307:
							Fnv = new AISC14_Fnv().GetFnv(data, bolt, bolt.ASTM.Fu);
							break;
					}

					// Example: US A325 N bolt, AISC15, LRFD, no seismic factor: 54 × 0.75 = 40.5.
					// A 0.75 bolt (area 0.4418) then gives about 17.9.
					Fnv *= rm;
					break;
				case EBoltType.X:
					switch (bolt.ASTMType)
					{
						case EBoltASTM.A325:
							if (data.SteelCode == ESteelCode.AISC15)
							{
								Fnv = data.Units == EUnit.US ? 68 : 470;
							}
							else
							{
								Fnv = data.Units == EUnit.US ? 68 : 469;
							}
							break;
						case EBoltASTM.A490:
							if (data.SteelCode == ESteelCode.AISC15)
							{
								Fnv = data.Units == EUnit.US ? 84 : 580;
							}
							else
							{
								Fnv = data.Units == EUnit.US ? 84 : 579;
							}
							break;
						case EBoltASTM.A307:
							Fnv = new AISC14_Fnv().GetFnv(data, bolt, bolt.ASTM.Fu);
							break;
					}

					Fnv *= rm;
					break;
				default:
					break;
			}

			// Converts stress to force per bolt. Metric results are divided by 1000.
			Fnv *= Math.PI * Math.Pow(bolt.BoltSize, 2) / 4;

			if (data.Units == EUnit.Metric)
			{
				return Fnv / 1000;
			}
			else
			{
				return Fnv;
			}
		}
	}
}
