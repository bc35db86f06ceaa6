/*
 * Turns the in-memory CommonData model into files: preferences are written as XML to a fixed path
 * with retries, and a drawing is first flattened into a SaveFileStructure, then written as plain
 * XML or passed to SaveDataToXML for compression. CreateSaveFileStructure is the shared step. With
 * forUnity set, it also rescales and re-signs gusset offsets on the saved brace copies for the
 * graphics side.
 */
using Welvatro.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace Welvatro.UI.DataAccess
{
    public class SaveData
    {
        #region Interface Methods

        /// <summary>
        /// Starts the retry counter at zero. Returns true once a write succeeds and false after
        /// repeated IOExceptions.
        /// </summary>
        public bool SavePreferences(CommonData data)
        {
            return SavePreferences(data, 0);
        }

        /// <summary>
        /// Retries by recursion on IOException only, and any other exception escapes to the caller.
        /// Attempts 0 through 10 each fail, sleep and recurse, and the call with attempts 11
        /// returns false. So the file is tried 12 times with 11 pauses of 100 ms, about 1.1 s in
        /// all.
        /// </summary>
        private bool SavePreferences(CommonData data, int attempts)
        {
            try
            {
                //Saves preferences to file
                XmlSerializer serializer = new XmlSerializer(typeof(Preferences));

                // StreamWriter creates or overwrites the preferences file. The using block
                // disposes it even when Serialize throws, before the retry path runs.
                using (StreamWriter writer = new StreamWriter(ConstString.FILE_PREFERENCES))
                {
                    serializer.Serialize(writer, data.Preferences);
                }
            }
            catch(IOException)
            {
                if (attempts > 10)
                    return false;
                Thread.Sleep(100);
                return SavePreferences(data, attempts + 1);
            }

            return true;
        }

        /// <summary>
        /// Builds the object graph that is serialized as a drawing file. Most fields are assigned
        /// straight from data or data.Preferences, capacities are reset to 0, and the version
        /// string is taken at save time.
        /// </summary>
        public SaveFileStructure CreateSaveFileStructure(CommonData data, bool forUnity)
        {
            SaveFileStructure fileStruc = new SaveFileStructure();
            fileStruc.DetailDataList = new List<DetailData>();

            fileStruc.JointConfig = data.BeamToColumnType;
            fileStruc.SteelCode = data.SteelCode;
            fileStruc.CalcMode = data.CalcMode;
            fileStruc.BracingType = data.Preferences.BracingType;
            fileStruc.ConnectionPreferences = data.Preferences.ConnectionPreferences;
            fileStruc.UnitSystem = data.Units;
            fileStruc.ColumnSplice = data.ColumnSplice;
            fileStruc.ColumnStiffener = data.ColumnStiffener;
            fileStruc.Seismic = data.Preferences.Seismic;
            fileStruc.SeismicSettings = data.SeismicSettings;
            fileStruc.ReportBookmarkList = data.ReportBookmarkList;
            fileStruc.ReportHighlightList = data.ReportHighlightList;
            fileStruc.LicenseType = data.LicenseType;
            fileStruc.NumberOfNoGoods = data.NumberOfNoGoods;
            fileStruc.ReportCommentList = new List<ReportComment>();
            fileStruc.MinCapacity = 0;
            fileStruc.MaxCapacity = 0;
            fileStruc.Version = MiscMethods.GetVersionString();
            fileStruc.ReportSettings = data.Preferences.ReportSettings;

            // Each key/value pair of the comment collection becomes one ReportComment, with the
            // key as LineNumber and the value as Comment, in enumeration order.
            foreach (var kvp in data.ReportCommentList)
            {
                fileStruc.ReportCommentList.Add(new ReportComment() 
                { LineNumber = kvp.Key, Comment = kvp.Value });
            }
            // Only the values of ReportOverrideDict are kept, and its keys are not written.
            fileStruc.ReportOverrideList = new List<ReportOverride>();
            foreach (var kvp in data.ReportOverrideDict)
            {
                fileStruc.ReportOverrideList.Add(kvp.Value);
            }

            // Only active members are saved, plus the primary member whether it is active or not.
            foreach (KeyValuePair<EMemberType, DetailData> kvp in data.DetailDataDict.Where(d => (d.Value.IsActive || d.Value.MemberType == EMemberType.PrimaryMember)))
            {
                fileStruc.DetailDataList.Add(kvp.Value.ShallowCopy());
            }

            if (forUnity)
            {
                // The graphics program takes these offsets scaled by the metric multiplier. The
                // saved members get their own gussets first, so the model keeps its values.
                foreach (DetailData copy in fileStruc.DetailDataList)
                {
                    copy.BraceConnect = copy.BraceConnect.ShallowCopy();
                    copy.BraceConnect.Gusset = copy.BraceConnect.Gusset.ShallowCopy();
                }

                // Braces are looked up by position. A position with no saved member gets a fresh
                // DetailData, so the adjustments below act on a throwaway object and not on any
                // saved entry.
                DetailData brace1 = fileStruc.DetailDataList.FirstOrDefault(m => m.MemberType == EMemberType.UpperRight) ?? new DetailData();
                DetailData brace2 = fileStruc.DetailDataList.FirstOrDefault(m => m.MemberType == EMemberType.LowerRight) ?? new DetailData();
                DetailData brace1BC = fileStruc.DetailDataList.FirstOrDefault(m => m.MemberType == EMemberType.UpperLeft) ?? new DetailData();
                DetailData brace2BC = fileStruc.DetailDataList.FirstOrDefault(m => m.MemberType == EMemberType.LowerLeft) ?? new DetailData();

                // Scaling comes first, so the zeroing and sign flips below work on scaled values,
                // and a flip of an offset already set to 0 leaves 0.
                brace1.BraceConnect.Gusset.SingleVBraceOffsetX *= ConstNum.METRIC_MULTIPLIER;
                brace1BC.BraceConnect.Gusset.SingleVBraceOffsetX *= ConstNum.METRIC_MULTIPLIER;
                brace2.BraceConnect.Gusset.SingleVBraceOffsetX *= ConstNum.METRIC_MULTIPLIER;
                brace2BC.BraceConnect.Gusset.SingleVBraceOffsetX *= ConstNum.METRIC_MULTIPLIER;

                brace1.BraceConnect.Gusset.BraceWithoutBeamOffsetY *= ConstNum.METRIC_MULTIPLIER;
                brace1BC.BraceConnect.Gusset.BraceWithoutBeamOffsetY *= ConstNum.METRIC_MULTIPLIER;
                brace2.BraceConnect.Gusset.BraceWithoutBeamOffsetY *= ConstNum.METRIC_MULTIPLIER;
                brace2BC.BraceConnect.Gusset.BraceWithoutBeamOffsetY *= ConstNum.METRIC_MULTIPLIER;

                // The Y offsets are cleared only when both braces of a pair pass the check:
                // UpperRight with LowerRight here, and UpperLeft with LowerLeft below. Each pair
                // is judged on its own.
                if (CommonMethods.IsKBraceOrSingleKBrace(data, brace1) && CommonMethods.IsKBraceOrSingleKBrace(data, brace2))
                {
                    brace1.BraceConnect.Gusset.BraceWithoutBeamOffsetY = 0;
                    brace2.BraceConnect.Gusset.BraceWithoutBeamOffsetY = 0;
                }
                if (CommonMethods.IsKBraceOrSingleKBrace(data, brace1BC) && CommonMethods.IsKBraceOrSingleKBrace(data, brace2BC))
                {
                    brace1BC.BraceConnect.Gusset.BraceWithoutBeamOffsetY = 0;
                    brace2BC.BraceConnect.Gusset.BraceWithoutBeamOffsetY = 0;
                }
                // Single K negates Y on the two lower braces, and single V negates X on the two
                // right braces. For example, a scaled Y of 5 on a single-K LowerLeft becomes -5,
                // unless the pair check above already set it to 0.
                if (CommonMethods.IsSingleKBrace(data, brace2BC))
                    brace2BC.BraceConnect.Gusset.BraceWithoutBeamOffsetY *= -1;
                if (CommonMethods.IsSingleKBrace(data, brace2))
                    brace2.BraceConnect.Gusset.BraceWithoutBeamOffsetY *= -1;
                if (CommonMethods.IsSingleVBrace(data, brace1))
                    brace1.BraceConnect.Gusset.SingleVBraceOffsetX *= -1;
                if (CommonMethods.IsSingleVBrace(data, brace2))
                    brace2.BraceConnect.Gusset.SingleVBraceOffsetX *= -1;
            }

            // Dimension and camera data are attached after the brace adjustments, which never
            // touch them.
            fileStruc.DimensionData = data.DimensionData;
            fileStruc.CameraData = data.CameraData;
            return fileStruc;
        }

        /// <summary>
        /// Uncompressed output is written as plain XML, and compressed output goes through
        /// SaveDataToXML. Unity adjustments are never applied here. Failures are caught
        /// (IOException when plain, any exception when compressed) and return false.
        /// </summary>
        public bool SaveWelvatroDrawing(CommonData data, string path, bool compressFile)
        {
            SaveFileStructure fileStruc = CreateSaveFileStructure(data, false);
            //Convert the data to XML format and save to path
            XmlSerializer serializer = new XmlSerializer(typeof(SaveFileStructure));


            //Write and close
            try
            {
                if (!compressFile)
                {
                    // StreamWriter creates the file at path or overwrites an existing one. An
                    // IOException here reaches the outer catch.
                    using (StreamWriter writer = new StreamWriter(path))
                    {
                        serializer.Serialize(writer, fileStruc);
                        writer.Close();
                    }
                }
                else
                {

                    try
                    {
                        // The inner catch takes every exception from compression, so the outer
                        // IOException handler only serves the plain branch.
                        new SaveDataToXML().CompressAndSaveFile(fileStruc, path);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
