/*
 * Holds the AISC13 variants of the bolt and shear-plate calculations, as small internal classes
 * with one method each. The bolt-strength class picks rm and phi, and sets a pretension. It then
 * selects a nominal stress by bolt type and grade, using AISC13_Fnv for A307, and converts that
 * stress to a per-bolt force. The shear-plate classes either set eccentricity fields on the
 * member's ShearWebPlate or write check lines through Reporting.
 */
namespace Welvatro.UI.DataAccess
{
	using Welvatro.Data;
	using System;

	internal class AISC13_BoltStrength
	{
		internal double GetBoltStrength(CommonData data, Bolt bolt)
		{
			double Fnv = 0;

			double Fu;
			if (bolt.ASTMType == EBoltASTM.A307)
			{
				Fu = data.CommonNumbers.FIOMEGA0_75 * 0.75 * bolt.ASTM.Fu;
			}
			else
			{
				Fu = 0;
			}

			double to, db_Hole;
			double Ab;
			double rm;
			double phi;

			// The seismic safety factor raises rm: 0.6 instead of 0.5 in ASD, and 0.9 instead of
			// 0.75 in LRFD. phi follows the limit state here, not the hole type.
			if (data.CalcMode == ECalcMode.ASD)
			{
				if (data.Preferences.SeismicSafetyFactor)
				{
					rm = 0.6;
				}
				else
				{
					rm = 0.5;
				}

				phi = bolt.LimitState == EBoltLimitState.Serviceability ? 1.0 / 1.5 : 1.0 / 1.76;
			}
			else
			{
				if (data.Preferences.SeismicSafetyFactor)
				{
					rm = 0.9;
				}
				else
				{
					rm = 0.75;
				}

				phi = bolt.LimitState == EBoltLimitState.Serviceability ? 1.0 : 0.85;
			}

			Ab = Math.Pow(bolt.BoltSize, 2) * Math.PI / 4;

			bolt.Pretension = CommonMethods.Pretension(data, bolt);
			// Only A307 has a nonzero Fu, so the fallback pretension is zero for every other
			// grade.
			if (bolt.Pretension == 0)
			{
				bolt.Pretension = Fu * Ab * 0.7 * 0.75;
			}

			switch (bolt.BoltType)
			{
				case EBoltType.SC:
					// Classes A and C both give 0.35, and any other surface class gives 0.5.
					switch (bolt.SurfaceClass)
					{
						case EBoltSurfaceClass.A:
							to = 0.35;
							break;
						case EBoltSurfaceClass.C:
							to = 0.35;
							break;
						default:
							to = 0.5;
							break;
					}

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

					// Ab is multiplied back in later, so the force is phi × 1.13 × to × db_Hole ×
					// Pretension. Example: LRFD serviceability, class A, standard hole, pretension
					// 28 gives 1.0 × 1.13 × 0.35 × 1 × 28 ≈ 11.07.
					Fnv = phi * 1.13 * to * db_Hole * bolt.Pretension / Ab;
					// This override does not check the seismic response setting, unlike
					// SteelCodeBolt.BoltStrength. Grades other than A325 and A490 keep the slip
					// stress, which is still scaled by rm.
					if (data.Preferences.Seismic == ESeismic.Seismic && bolt.HoleType == EBoltHoleType.STD)
					{
						switch (bolt.ASTMType)
						{
							case EBoltASTM.A325:
								Fnv = data.Units == EUnit.US ? 60 : 414;
								break;
							case EBoltASTM.A490:
								Fnv = data.Units == EUnit.US ? 75 : 520;
								break;
						}

						Fnv *= rm;
					}
					break;
				case EBoltType.N:
					// Example: US A325 N bolt in LRFD without the seismic factor: 48 × 0.75 = 36.
					// A 0.75 bolt (area 0.4418) then gives about 15.9.
					switch (bolt.ASTMType)
					{
						case EBoltASTM.A325:
							Fnv = data.Units == EUnit.US ? 48 : 330;
							break;
						case EBoltASTM.A490:
							Fnv = data.Units == EUnit.US ? 60 : 414;
							break;
						case EBoltASTM.A307:
							Fnv = new AISC13_Fnv().GetFnv(data, bolt, bolt.ASTM.Fu);
							break;
					}

					Fnv *= rm;
					break;
				case EBoltType.X:
					switch (bolt.ASTMType)
					{
						case EBoltASTM.A325:
							Fnv = data.Units == EUnit.US ? 60 : 414;
							break;
						case EBoltASTM.A490:
							Fnv = data.Units == EUnit.US ? 75 : 520;
							break;
						case EBoltASTM.A307:
							Fnv = new AISC13_Fnv().GetFnv(data, bolt, bolt.ASTM.Fu);
							break;
					}

					Fnv *= rm;
					break;
				default:
					break;
			}

			// Turns stress into force by multiplying by the gross bolt area. Metric results are then
			// divided by 1000.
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

	internal class AISC13_Eccentricity
	{
		/// <summary>
		/// Returns true only for 10 to 12 rows with standard holes in both plate and beam. When the
		/// plate or the beam web is no thicker than dbHalf, each matched row and hole case sets
		/// EccentricityForBending to a. Cases that match no branch, such as 13 rows or OVS holes,
		/// leave the plate unchanged. Thicker parts go to SteelCode_Common.SetDefaultEccentricity.
		/// </summary>
		internal bool Eccentricity(CommonData data, DetailData member, double a, double dbHalf, EBoltHoleType plateHole, EBoltHoleType beamHole)
		{

			bool eccBendToggle = false;
			WCShearWebPlate shearWebPlate = member.WinConnect.ShearWebPlate;

			if (shearWebPlate.Thickness <= dbHalf || member.Shape.tw <= dbHalf)
			{
				if (shearWebPlate.Bolt.NumberOfRows >= 2 & shearWebPlate.Bolt.NumberOfRows <= 9 & plateHole == EBoltHoleType.STD && beamHole == EBoltHoleType.STD)
				{
					// ExtendedConfigDesign is cleared only when the user has not toggled it, so a
					// user's choice survives every branch.
					if (shearWebPlate.ExtendedConfigUserToggled == false)
					{
						shearWebPlate.ExtendedConfigDesign = false;
					}

					shearWebPlate.EccentricityValue = 0;
					shearWebPlate.EccentricityForBending = a;
				}
				else if (shearWebPlate.Bolt.NumberOfRows >= 10 & shearWebPlate.Bolt.NumberOfRows <= 12 & plateHole == EBoltHoleType.STD && beamHole == EBoltHoleType.STD)
				{
					if (shearWebPlate.ExtendedConfigUserToggled == false)
					{
						shearWebPlate.ExtendedConfigDesign = false;
					}

					// Eccentricity value = (N − 4) inches. For example, 11 rows gives 7 in.
					shearWebPlate.EccentricityValue = (shearWebPlate.Bolt.NumberOfRows - 4) * ConstNum.ONE_INCH;
					shearWebPlate.EccentricityForBending = a;
					eccBendToggle = true;
				}
				else if (shearWebPlate.Bolt.NumberOfRows >= 2 & shearWebPlate.Bolt.NumberOfRows <= 12 & plateHole == EBoltHoleType.STD && beamHole == EBoltHoleType.SSLN)
				{
					if (shearWebPlate.ExtendedConfigUserToggled == false)
					{
						shearWebPlate.ExtendedConfigDesign = false;
					}

					shearWebPlate.EccentricityValue = 0;
					shearWebPlate.EccentricityForBending = a;
				}
				else if (shearWebPlate.Bolt.NumberOfRows >= 2 & shearWebPlate.Bolt.NumberOfRows <= 12 & plateHole == EBoltHoleType.SSLN && beamHole == EBoltHoleType.STD)
				{
					if (shearWebPlate.ExtendedConfigUserToggled == false)
					{
						shearWebPlate.ExtendedConfigDesign = false;
					}

					shearWebPlate.EccentricityValue = 0;
					shearWebPlate.EccentricityForBending = a;
				}
				else if (shearWebPlate.Bolt.NumberOfRows >= 2 & shearWebPlate.Bolt.NumberOfRows <= 12 & plateHole == EBoltHoleType.SSLN && beamHole == EBoltHoleType.SSLN)
				{
					if (shearWebPlate.ExtendedConfigUserToggled == false)
					{
						shearWebPlate.ExtendedConfigDesign = false;
					}

					shearWebPlate.EccentricityValue = 0;
					shearWebPlate.EccentricityForBending = a;
				}
			}
			else
			{
				SteelCode_Common.SetDefaultEccentricity(member, a);
			}
			return eccBendToggle;
		}
	}

	internal class AISC13_EdgeDistance
	{
		/// <summary>
		/// Writes only report lines, comparing the plate bolt's EdgeDistLongDir with evMinSheared.
		/// It ends with the rolled or gas-cut heading alone, with no comparison for that case.
		/// </summary>
		internal void EdgeDistance(CommonData data, DetailData member, double evMinSheared)
		{
			WCShearWebPlate shearWebPlate = member.WinConnect.ShearWebPlate;

			Reporting.AddLine(data, "(If Sheared Edge)");
			if (shearWebPlate.Bolt.EdgeDistLongDir >= evMinSheared)
			{
				Reporting.AddLine(data, "= " + shearWebPlate.Bolt.EdgeDistLongDir + " >= " + evMinSheared + ConstUnit.Length + " (OK)");
			}
			else
			{
				Reporting.AddLine(data, "= " + shearWebPlate.Bolt.EdgeDistLongDir + " << " + evMinSheared + ConstUnit.Length + " (NG)");
			}

			Reporting.AddLine(data, "(If Rolled or Gas Cut Edge)");
		}
	}

	internal class AISC13_Flexure
	{
		/// <summary>
		/// Reduces Fy for shear as sqrt(Fy² − 3·fv²), where fv is V spread over the combined
		/// section of all plates. On the first calculation pass it writes nothing and returns
		/// nothing.
		/// </summary>
		internal void Flexure(CommonData data, DetailData member, double zGross, double spt, double V)
		{
			double fv, Fcr, Mreq, phiMn;
			WCShearWebPlate shearWebPlate = member.WinConnect.ShearWebPlate;
			double Fy = shearWebPlate.Material.Fy;

			Mreq = V * shearWebPlate.EccentricityForBending;
			fv = V / (shearWebPlate.Thickness * shearWebPlate.Length * shearWebPlate.NumberOfPlates);
			Fcr = Math.Sqrt(Math.Pow(Fy, 2) - 3 * Math.Pow(fv, 2));

			if (!data.IsCalcFirstPass)
			{
				// The incoming zGross is replaced by the plate group's plastic modulus, L²/4 × t ×
				// n. Example: L = 12, t = 0.5 and one plate give 18. With Fy = 36 and fv = 10, Fcr
				// = sqrt(1296 − 300) ≈ 31.56.
				zGross = Math.Pow(shearWebPlate.Length, 2) / 4 * shearWebPlate.Thickness * shearWebPlate.NumberOfPlates;
				phiMn = data.CommonNumbers.FIOMEGA0_9 * Fcr * zGross;

				Reporting.AddHeaderLevel4(data, "Check Flexure with Shear:");
				Reporting.AddLine(data, "Required Strength (M_Req)");
				Reporting.AddLine(data, "= V * e = " + V + " * " + shearWebPlate.EccentricityForBending + " = " + Mreq + ConstUnit.MomentUnitInch);
				Reporting.AddLine(data, "fv = V / (tp * L * n)= " + V + " / (" + shearWebPlate.Thickness + " * " + shearWebPlate.Length + " * " + shearWebPlate.NumberOfPlates + ")= " + fv + ConstUnit.Stress);
				Reporting.AddBlankLine(data, member);

				// Math.Sqrt of a negative number returns NaN. This test therefore reports Fcr = 0,
				// with no capacity line, when the radicand is not positive.
				if (Math.Pow(Fy, 2) - 3 * Math.Pow(fv, 2) > 0)
				{
					Reporting.AddLine(data, "Fcr = (Fy² - 3 * fv²)^0.5 = (" + Fy + "² - 3 * " + fv + "²)^0.5 = " + Fcr + ConstUnit.Stress);
					Reporting.AddLine(data, data.CommonStrings.PHI + "Mn = " + data.CommonStrings.FIOMEGA0_9 + " * Fcr * Z = " + data.CommonStrings.FIOMEGA0_9 + " * " + Fcr + " * " + zGross);
					Reporting.AddCapacityLine(data, member, "= " + phiMn, Mreq, phiMn, Mreq, "Required Strength (M_Req)", ConstUnit.MomentUnitInch);
				}
				else
				{
					Reporting.AddLine(data, "Fy² - 3 * fv² = " + Fy + "² - 3 * " + fv + "² = " + (Math.Pow(Fy, 2) - 3 * Math.Pow(fv, 2)) + ConstUnit.Stress);
					Reporting.AddLine(data, "Fcr = 0 " + ConstUnit.Stress);
				}
			}
		}
	}

	internal class AISC13_Fnv
	{
		/// <summary>
		/// A325 and A490 take fixed table stresses, with N and SC bolts on the lower step. Any
		/// other grade uses 0.4 × Fu for N or SC bolts and 0.5 × Fu otherwise. Example: Fu = 60 on
		/// an N bolt gives 24.
		/// </summary>
		internal double GetFnv(CommonData data, Bolt bolt, double Fu)
		{
			double Fnv;
			switch (bolt.ASTMType)
			{
				case EBoltASTM.A325:
					if (bolt.BoltType == EBoltType.N || bolt.BoltType == EBoltType.SC)
					{
						Fnv = data.Units == EUnit.US ? 48 : 330;
					}
					else
					{
						Fnv = data.Units == EUnit.US ? 60 : 414;
					}
					break;
				case EBoltASTM.A490:
					if (bolt.BoltType == EBoltType.N || bolt.BoltType == EBoltType.SC)
					{
						Fnv = data.Units == EUnit.US ? 60 : 414;
					}
					else
					{
						Fnv = data.Units == EUnit.US ? 75 : 520;
					}
					break;
				default:
					if (bolt.BoltType == EBoltType.N || bolt.BoltType == EBoltType.SC)
					{
						Fnv = 0.4 * Fu;
					}
					else
					{
						Fnv = 0.5 * Fu;
					}
					break;
			}

			return Fnv;
		}
	}

	internal class AISC13_Fvv
	{
		/// <summary>
		/// Reads Fu from the primary member, which must be present in DetailDataDict. N bolts take
		/// 0.4 × Fu and all other bolt types 0.5 × Fu, matching the non-AISC14 branch of
		/// SteelCodeBolt.GetMomentEndPlateFvv.
		/// </summary>
		internal double GetFvv(CommonData data, DetailData member)
		{
			double Fnv;
			if (member.WinConnect.MomentEndPlate.Bolt.BoltType == EBoltType.N)
			{
				Fnv = 0.4 * data.DetailDataDict[EMemberType.PrimaryMember].Material.Fu;
			}
			else
			{
				Fnv = 0.5 * data.DetailDataDict[EMemberType.PrimaryMember].Material.Fu;
			}

			return Fnv;
		}
	}

	internal class AISC13_LoadEccentricity
	{
		/// <summary>
		/// Only writes report lines. eb is 0 for nine rows or fewer, or for SSLN holes at any row
		/// count. Otherwise eb = (N − 4) × ONE_INCH, so 12 rows gives 8 × ONE_INCH.
		/// </summary>
		internal void LoadEccentricity(CommonData data, DetailData member)
		{
			WCShearWebPlate shearWebPlate = member.WinConnect.ShearWebPlate;

			if (shearWebPlate.Bolt.NumberOfRows <= 9 || shearWebPlate.Bolt.HoleType == EBoltHoleType.SSLN)
			{
				if (shearWebPlate.Bolt.HoleType == EBoltHoleType.SSLN)
				{
					Reporting.AddLine(data, "Bolt Hole = " + shearWebPlate.Bolt.HoleType + " ... eb = 0");
				}
				else
				{
					Reporting.AddLine(data, "Bolt Rows = " + shearWebPlate.Bolt.NumberOfRows + " <= 9 ... eb = 0");
				}
			}
			else
			{
				Reporting.AddLine(data, "eb = (N - 4) * " + ConstNum.ONE_INCH + " = " + (shearWebPlate.Bolt.NumberOfRows - 4) * ConstNum.ONE_INCH + ConstUnit.Length + " (Multiply C by 1.25)");
			}
		}
	}

	internal class AISC13_ShearedEdge
	{
		/// <summary>
		/// Uses the same banded table as the non-AISC14 branch of SteelCodeBolt.ShearedEdge. Units
		/// other than Metric or US return 0.
		/// </summary>
		internal double GetShearedEdge(CommonData data, Bolt bolt)
		{
			double eh = 0;

			switch (data.Units)
			{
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
			return eh;
		}
	}

	internal class AISC13_SinglePlateForce
	{
		/// <summary>
		/// Takes no input and always returns 0.
		/// </summary>
		internal double SinglePlateForce()
		{
			double Vh = 0.0;

			return Vh;
		}
	}
}
