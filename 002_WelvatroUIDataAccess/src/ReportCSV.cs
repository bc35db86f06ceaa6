/*
 * Writes the selected project connections to up to two comma-separated files, one for single-plate
 * (shear tab) connections and one for clip-angle connections. ProjectExportCSV builds each file's
 * header row and walks the selected connections. For each active right-beam and left-beam detail
 * it asks GenerateSinglePlateLine or GenerateClipAngleLine for one CRLF-terminated row that lines
 * up column for column with that header. Each generator also records the member's shape name in a
 * list that the caller owns for one export, with one list per file. A file is written only when at
 * least one row was appended after its header.
 */
using Welvatro.Data;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Welvatro.UI.DataAccess
{
    public class ReportCSV
    {
        /// <summary>
        /// Pairs a shape name with a letter. The first time a shape name is seen in an export it
        /// gets 'A', and each later occurrence gets the letter after the highest one already
        /// recorded for that name, so three members sharing one shape name get A, B and C.
        /// </summary>
        private class CSVShapeNameIndex
        {
            internal string ShapeName;
            internal char Index;
        }

        /// <summary>
        /// Each member entry of a connection adds at most one row, right beam first, so rows follow
        /// the order of the selected connections and the right beam comes before the left within
        /// each. A detail that is inactive, or whose shear is carried by anything other than a
        /// single plate or clip angle, adds no row. The per-file suffixes are inserted in front of
        /// the .csv text in path.
        /// </summary>
        public void ProjectExportCSV(CommonData data,string path)
        {
            int singlePlateIndex, clipAngleIndex;
            string singlePlateString = string.Empty, clipAngleString = string.Empty;
            // Kept separate so single-plate and clip-angle members are lettered independently;
            // both lists live only for this one export.
            var ShapeNameIndexShearTabList = new List<CSVShapeNameIndex>();
            var ShapeNameIndexClipAngleList = new List<CSVShapeNameIndex>();

            // The single-plate header has 22 columns, matching the 22 fields
            // GenerateSinglePlateLine writes per row, so adding or reordering a column here needs
            // the same change there.
            singlePlateString = "Framing Type" + "," + 
                                    "Connection Type" + "," + 
                                    "WelvatroConn#" + "," + 
                                    "Mark" + "," + 
                                    "D" + "," + 
                                    "#R" + "," + 
                                    "dc(1)" + "," + 
                                    "c(1)" + "," + 
                                    "dc(2)" + "," + 
                                    "c(2)" + "," + 
                                    "a" + "," + 
                                    "P" + "," + 
                                    "#C" + "," + 
                                    "W" + "," + 
                                    "B" + "," + 
                                    "Conn. Capacity" + " V(k)" + "," + 
                                    "Beam Edge Distance" + "," +
                                    "Horizontal Bolt Spacing" + "," + 
                                    "Horizontal Edge Distance" + "," + 
                                    "Vertical Bolt Spacing" + "," + 
                                    "Vertical Edge Distance" + "," + 
                                    "Vertical to First Hole" + "\r\n";
            // The header length marks where data rows begin, so a longer string at the end means
            // at least one row was appended.
            singlePlateIndex = singlePlateString.Length;

            // The clip-angle header has 21 columns and stays aligned with GenerateClipAngleLine,
            // which writes an empty field instead of dropping a column when a side is welded.
            clipAngleString = "Framing Type" + "," + 
                                "Connection Type" + "," + 
                                "WelvatroConn#" + "," + 
                                "Mark" + "," + 
                                "D" + "," + 
                                "#R" + "," + 
                                "dc(1)" + "," +   
                                "c(1)" + "," + 
                                "dc(2)" + "," +   
                                "c(2)" + "," + 
                                "Angle" + "," + 
                                "OSL" + "," + 
                                "B (ISL)" + "," + 
                                "B (OSL)" + "," + 
                                "Gage (ISL)" + "," + 
                                "Gage (OSL)" + "," + 
                                "V(k)" + "," + 
                                "Beam Edge Distance" + "," +
                                "Vertical Bolt Spacing" + "," + 
                                "Vertical Edge Distance" + "," + 
                                "Vertical to First Hole" + "\r\n";
            clipAngleIndex = clipAngleString.Length;

            // Only connections flagged as selected are exported, in list order.
            foreach (ProjectConnection connection in data.ProjectFileStructure.ConnectionList.Where(c => c.IsSelected))
            {
                // The dictionary indexer throws if a connection lacks a RightBeam or LeftBeam
                // entry, so both entries are required here.
                DetailData BeamDetailData = connection.DetailDataDict[EMemberType.RightBeam];
                DetailData SupportDetailData = connection.DetailDataDict[EMemberType.LeftBeam];
                if (BeamDetailData.IsActive && BeamDetailData.ShearConnection == EShearCarriedBy.SinglePlate)
                {
                    singlePlateString += GenerateSinglePlateLine(connection, BeamDetailData, ShapeNameIndexShearTabList);
                } 
                else if (BeamDetailData.IsActive && BeamDetailData.ShearConnection == EShearCarriedBy.ClipAngle)
                {
                    clipAngleString += GenerateClipAngleLine(connection, BeamDetailData, ShapeNameIndexClipAngleList);
                }

                // The left-beam entry is checked independently of the right, so one connection can
                // add a row to each file when its two sides use different shear types.
                if (SupportDetailData.IsActive && SupportDetailData.ShearConnection == EShearCarriedBy.SinglePlate)
                {
                    singlePlateString += GenerateSinglePlateLine(connection,SupportDetailData, ShapeNameIndexShearTabList);
                }
                else if (SupportDetailData.IsActive && SupportDetailData.ShearConnection == EShearCarriedBy.ClipAngle)
                {
                    clipAngleString += GenerateClipAngleLine(connection, SupportDetailData, ShapeNameIndexClipAngleList);
                }
            }
            
            // The original path is kept so the clip-angle name is derived from it and not from the
            // already rewritten single-plate name; for example jobs.csv gives jobs_SinglePlate.csv
            // and jobs_ClipAngle.csv.
            string tempPath = path;
            // With no single-plate rows the file is not written at all, instead of being written
            // with only a header.
            if (singlePlateString.Length > singlePlateIndex)
            {
                path = tempPath.Replace(".csv","_SinglePlate.csv"); 
                // WriteAllText creates the file or replaces any existing file of that name.
                System.IO.File.WriteAllText(path, singlePlateString);
            } 
            if (clipAngleString.Length > clipAngleIndex) 
            {
                path = tempPath.Replace(".csv","_ClipAngle.csv"); 
                System.IO.File.WriteAllText(path, clipAngleString);
            }
        }

        /// <summary>
        /// Builds one CRLF-terminated single-plate row whose fields follow the header's 22 columns
        /// in order; bolt data comes from the shear web plate's bolt group, and cope, edge and
        /// first-bolt values come from the beam.
        /// </summary>
        private string GenerateSinglePlateLine(ProjectConnection connection, DetailData member,List<CSVShapeNameIndex> ShapeNameIndexList)
        {
            string output = string.Empty;
            string boltName, boltHoleType;
            CSVShapeNameIndex shapeIndex = new CSVShapeNameIndex();
            // Every call appends one entry to the caller's list, so the list grows by one for each
            // row built for this file.
            if (!ShapeNameIndexList.Exists(s => s.ShapeName == member.ShapeName))
            {
                shapeIndex = new CSVShapeNameIndex { ShapeName = member.ShapeName, Index = 'A' };
                ShapeNameIndexList.Add(shapeIndex);
            } 
            else 
            {
                // Max over the char field picks the latest letter recorded for this shape, and
                // adding one moves to the next letter, so 'B' becomes 'C'.
                char maxIndex = ShapeNameIndexList.Where(s => s.ShapeName == member.ShapeName).Max(s => s.Index);
                shapeIndex = new CSVShapeNameIndex { ShapeName = member.ShapeName, Index = (char)(maxIndex + 1) };
                ShapeNameIndexList.Add(shapeIndex);
            }
            // The checks run in order. Any beam-to-girder joint is labelled BeamToBeam before the
            // primary member is read; otherwise an HSS primary member wins over web orientation,
            // and only a non-HSS primary with an out-of-plane web is labelled as web-framed.
            if (connection.ConnectionType == EJointConfiguration.BeamToGirder)
            {
                output += "BeamToBeam";
            } 
            else if (connection.DetailDataDict[EMemberType.PrimaryMember].ShapeType == EShapeType.HollowSteelSection)
            {
                // Beam to HSS column
                output += "BeamToHSSColumn";
            } 
            else if (connection.DetailDataDict[EMemberType.PrimaryMember].WebOrientation == EWebOrientation.OutOfPlane)
            {
                // Beam to W column (on web)
                output += "BeamToWFlangeColumnWeb";
            } 
            else 
            {
                output += "BeamToWFlangeColumnFlange";
            }
            output += ",ShearTab";
            // RightBeam members get the "_R" mark suffix and every other member type gets "_L". The
            // connection name itself fills the following column.
            if(member.MemberType == EMemberType.RightBeam)
            {
                output += "," + connection.Name + "_R";
            } 
            else 
            {
                output += "," + connection.Name + "_L";
            }
            output += "," + connection.Name;
            output += "," + member.Shape.d.ToString();
            output += "," + member.WinConnect.ShearWebPlate.Bolt.NumberOfRows.ToString();
            output += "," + member.WinConnect.Beam.TCopeD.ToString();
            output += "," + member.WinConnect.Beam.TCopeL.ToString();
            output += "," + member.WinConnect.Beam.BCopeD.ToString();
            output += "," + member.WinConnect.Beam.BCopeL.ToString();
            output += "," + member.WinConnect.ShearWebPlate.EccentricityForBending.ToString();
            output += "," + member.WinConnect.ShearWebPlate.Thickness.ToString();
            output += "," + member.WinConnect.ShearWebPlate.Bolt.NumberOfLines.ToString();
            output += "," + member.WinConnect.ShearWebPlate.SupportWeldSize.ToString();
            // Both slotted-hole variants of each length collapse to one label (SSLP and SSLN give
            // SSL, LSLP and LSLN give LSL), and any hole type not listed here is written as OVS.
            switch (member.WinConnect.ShearWebPlate.Bolt.HoleType)
            {
                case EBoltHoleType.STD:
                    boltHoleType = "STD"; break;
                case EBoltHoleType.SSLP:
                case EBoltHoleType.SSLN:
                    boltHoleType = "SSL"; break;
                case EBoltHoleType.LSLP:
                case EBoltHoleType.LSLN:
                    boltHoleType = "LSL"; break;
                default:
                    boltHoleType = "OVS"; break;
            }
            // The bolt designation is the size, ASTM type and bolt type run together with no
            // separators, followed by a dash and the hole label.
            boltName = member.WinConnect.ShearWebPlate.Bolt.BoltSize + member.WinConnect.ShearWebPlate.Bolt.ASTMType.ToString() + member.WinConnect.ShearWebPlate.Bolt.BoltType + "-" + boltHoleType;
            output += "," + boltName;

            // Ratio of the member's shear force to the connection's GaugeCapacity with three
            // decimals; for example 45 over 60 gives 0.750.
            output += "," + (member.ShearForce/connection.GaugeCapacity).ToString("N3");
            output += "," + member.WinConnect.Beam.Lh.ToString();
            output += "," + member.WinConnect.ShearWebPlate.Bolt.SpacingTransvDir.ToString();
            output += "," + member.WinConnect.ShearWebPlate.Bolt.EdgeDistTransvDir.ToString();
            output += "," + member.WinConnect.ShearWebPlate.Bolt.SpacingLongDir.ToString();
            output += "," + member.WinConnect.ShearWebPlate.Bolt.EdgeDistLongDir.ToString();
            output += "," + member.WinConnect.Beam.DistanceToFirstBoltDisplay.ToString();
            // Rows end in CRLF like the header, so the file has uniform line endings.
            output += "\r\n";
            return output;
        }

        /// <summary>
        /// Builds one clip-angle row in the clip-angle header's column order and appends to the
        /// caller's shape-name list in the same way GenerateSinglePlateLine does.
        /// </summary>
        private string GenerateClipAngleLine(ProjectConnection connection, DetailData member,List<CSVShapeNameIndex> ShapeNameIndexList)
        {
            string output = string.Empty;
            string boltName, boltHoleType;
            CSVShapeNameIndex shapeIndex = new CSVShapeNameIndex();
            if (!ShapeNameIndexList.Exists(s => s.ShapeName == member.ShapeName))
            {
                shapeIndex = new CSVShapeNameIndex { ShapeName = member.ShapeName, Index = 'A' };
                ShapeNameIndexList.Add(shapeIndex);
            } 
            else 
            {
                char maxIndex = ShapeNameIndexList.Where(s => s.ShapeName == member.ShapeName).Max(s => s.Index);
                shapeIndex = new CSVShapeNameIndex { ShapeName = member.ShapeName, Index = (char)(maxIndex + 1) };
                ShapeNameIndexList.Add(shapeIndex);
            }
            if (connection.ConnectionType == EJointConfiguration.BeamToGirder)
            {
                output += "BeamToBeam";
            } 
            else if (connection.DetailDataDict[EMemberType.PrimaryMember].ShapeType == EShapeType.HollowSteelSection)
            {
                // Beam to HSS column
                output += "BeamToHSSColumn";
            } 
            else if (connection.DetailDataDict[EMemberType.PrimaryMember].WebOrientation == EWebOrientation.OutOfPlane)
            {
                // Beam to W column (on web)
                output += "BeamToWFlangeColumnWeb";
            } 
            else 
            {
                output += "BeamToWFlangeColumnFlange";
            }
            // The two sides together pick one of four labels, beam side first; the final branch
            // covers welded on both sides and any style other than Bolted or Welded.
            if (member.WinConnect.ShearClipAngle.BeamSideConnection == EConnectionStyle.Bolted && member.WinConnect.ShearClipAngle.SupportSideConnection == EConnectionStyle.Bolted)
            {
                output += ",Bolted_Bolted_ClipAngles";
            } 
            else if (member.WinConnect.ShearClipAngle.BeamSideConnection == EConnectionStyle.Bolted && member.WinConnect.ShearClipAngle.SupportSideConnection == EConnectionStyle.Welded)                
            {
                output += ",Bolted_Welded_ClipAngles";
            }  
            else if (member.WinConnect.ShearClipAngle.BeamSideConnection == EConnectionStyle.Welded && member.WinConnect.ShearClipAngle.SupportSideConnection == EConnectionStyle.Bolted)
            {
                output += ",Welded_Bolted_ClipAngles";
            } 
            else 
            {
                output += ",Welded_Welded_ClipAngles";
            }
            if(member.MemberType == EMemberType.RightBeam)
            {
                output += "," + connection.Name + "_R";
            } 
            else 
            {
                output += "," + connection.Name + "_L";
            }
            output += "," + connection.Name;
            output += "," + member.Shape.d.ToString();
            // The #R column reads bolt rows from the support-side bolts when that side is bolted,
            // and from the beam-side bolts otherwise.
            if (member.WinConnect.ShearClipAngle.SupportSideConnection == EConnectionStyle.Bolted)
            {
                output += "," + member.WinConnect.ShearClipAngle.BoltOslOnSupport.NumberOfRows.ToString();
            } 
            else 
            {
                output += "," + member.WinConnect.ShearClipAngle.BoltWebOnBeam.NumberOfRows.ToString();
            }
            output += "," + member.WinConnect.Beam.TCopeD.ToString();
            output += "," + member.WinConnect.Beam.TCopeL.ToString();
            output += "," + member.WinConnect.Beam.BCopeD.ToString();
            output += "," + member.WinConnect.Beam.BCopeL.ToString();
            output += "," + member.WinConnect.ShearClipAngle.SizeName;
            output += "," + ConstString.OSLString(member.WinConnect.ShearClipAngle.OSL);
            // The beam-side bolt designation gets a (B2) tag; when the beam side is not bolted, an
            // empty field keeps the following columns in place.
            if (member.WinConnect.ShearClipAngle.BeamSideConnection == EConnectionStyle.Bolted)
            {
                switch (member.WinConnect.ShearClipAngle.BoltWebOnBeam.HoleType)
                {
                    case EBoltHoleType.STD:
                        boltHoleType = "STD"; break;
                    case EBoltHoleType.SSLP:
                    case EBoltHoleType.SSLN:
                        boltHoleType = "SSL"; break;
                    case EBoltHoleType.LSLP:
                    case EBoltHoleType.LSLN:
                        boltHoleType = "LSL"; break;
                    default:
                        boltHoleType = "OVS"; break;
                }
                boltName = member.WinConnect.ShearClipAngle.BoltWebOnBeam.BoltSize + member.WinConnect.ShearClipAngle.BoltWebOnBeam.ASTMType.ToString() + member.WinConnect.ShearClipAngle.BoltWebOnBeam.BoltType + "-" + boltHoleType;
                output += "," + boltName + "(B2)";
            } 
            else 
            {
                output += ",";
            }
            // Same hole-label mapping as the beam side, applied to the support-side bolts; a
            // support side that is not bolted leaves this column empty.
            if (member.WinConnect.ShearClipAngle.SupportSideConnection == EConnectionStyle.Bolted)
            {
                switch (member.WinConnect.ShearClipAngle.BoltOslOnSupport.HoleType)
                {
                    case EBoltHoleType.STD:
                        boltHoleType = "STD"; break;
                    case EBoltHoleType.SSLP:
                    case EBoltHoleType.SSLN:
                        boltHoleType = "SSL"; break;
                    case EBoltHoleType.LSLP:
                    case EBoltHoleType.LSLN:
                        boltHoleType = "LSL"; break;
                    default:
                        boltHoleType = "OVS"; break;
                }
                boltName = member.WinConnect.ShearClipAngle.BoltOslOnSupport.BoltSize + member.WinConnect.ShearClipAngle.BoltOslOnSupport.ASTMType.ToString() + member.WinConnect.ShearClipAngle.BoltOslOnSupport.BoltType + "-" + boltHoleType;
                output += "," + boltName;
            } 
            else 
            {
                output += ",";
            }
            // B (ISL) is derived and not stored: the leg opposite the outstanding leg minus the
            // beam-side transverse edge distance, so 4 minus 1.25 gives 2.75.
            output += "," + (member.WinConnect.ShearClipAngle.OppositeOfOSL - member.WinConnect.ShearClipAngle.BoltWebOnBeam.EdgeDistTransvDir).ToString();
            output += "," + member.GageOnColumn.ToString();
            output += "," + (member.ShearForce/connection.GaugeCapacity).ToString("N3");
            output += "," + member.WinConnect.Beam.Lh.ToString();

            // Vertical spacing and edge distance both come from the beam-side bolts when that side
            // is bolted, and from the support-side bolts otherwise.
            if (member.WinConnect.ShearClipAngle.BeamSideConnection == EConnectionStyle.Bolted)
            {
                output += "," + member.WinConnect.ShearClipAngle.BoltWebOnBeam.SpacingLongDir.ToString();
            } 
            else 
            {
                output += "," + member.WinConnect.ShearClipAngle.BoltOslOnSupport.SpacingLongDir.ToString();
            }
            if (member.WinConnect.ShearClipAngle.BeamSideConnection == EConnectionStyle.Bolted)
            {
                output += "," + member.WinConnect.ShearClipAngle.BoltWebOnBeam.EdgeDistLongDir.ToString();
            } 
            else 
            {
                output += "," + member.WinConnect.ShearClipAngle.BoltOslOnSupport.EdgeDistLongDir.ToString();
            }
            output += "," + member.WinConnect.Beam.DistanceToFirstBoltDisplay.ToString();
            output += "\r\n";
            return output;
        }
    }
}
