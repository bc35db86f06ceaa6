/*
 * Loads the preferences and the drawing files into the shared CommonData. LoadPreferences reads
 * the preferences XML when a version file holds the expected text; otherwise, or on any failure,
 * it builds and saves defaults. LoadWelvatroDrawing reads a drawing stored as plain XML or as
 * deflate-compressed XML and switches the working unit system to match the file. It then fills
 * missing data and, unless only the data is wanted, copies the joint, preference, report and
 * member settings into data. Both methods change static state in CommonDataStatic, such as Units,
 * as they go.
 */
using Welvatro.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Welvatro.UI.DataAccess;

public class LoadData
{
    /// <summary>
    /// Returns the same object it stores in data.Preferences. Every failure inside the try leaves
    /// data.Preferences null, and the finally block replaces null with saved defaults, so the code
    /// after it does not see a null Preferences.
    /// </summary>
    public Preferences LoadPreferences(CommonData data)
    {
        var xmlSerializer = new XmlSerializer(typeof(Preferences));
        // Units start as US. The default-building path switches them to Metric and back, while a
        // loaded metric set of preferences ends with Metric.
        CommonDataStatic.Units = EUnit.US;
        try
        {
            // A missing version file, or one with different text, is rewritten and treated as
            // having no saved preferences, so the finally block builds and saves defaults.
            if (!File.Exists(ConstString.FILE_PREFERENCES_VERSION) || File.ReadAllText(ConstString.FILE_PREFERENCES_VERSION) != "8.126")
            {
                File.WriteAllText(ConstString.FILE_PREFERENCES_VERSION, "8.126");
                data.Preferences = null;
            }
            else
            {
                using FileStream fileStream = File.OpenRead(ConstString.FILE_PREFERENCES);
                data.Preferences = (Preferences)xmlSerializer.Deserialize(fileStream);
                // DefaultBoltUS is rebuilt while the static units read US, and Metric is restored
                // afterwards.
                if (data.Units == EUnit.Metric)
                {
                    CommonDataStatic.Units = EUnit.US;
                    data.Preferences.DefaultBoltUS = new Bolt();
                    CommonDataStatic.Units = EUnit.Metric;
                }

                // Drops the first half of the list: 10 entries leave the last 5, and 7 entries
                // leave the last 4, because 7 / 2 is 3 in integer division.
                data.Preferences.DefaultMinimumEdgeDistances.RemoveRange(0, data.Preferences.DefaultMinimumEdgeDistances.Count / 2);
                fileStream.Close();
                // A metric electrode under US units is replaced by the E70XX entry from
                // data.WeldDict. If that key is missing, the lookup throws and the catch falls
                // back to defaults.
                if (data.Units == EUnit.US && data.Preferences.DefaultElectrode.Metric)
                {
                    data.Preferences.DefaultElectrode = data.WeldDict["E70XX"];
                }
            }
        }
        catch
        {
            // Any exception, such as a missing preferences file or unreadable XML, leads to
            // defaults.
            data.Preferences = null;
        }
        finally
        {
            if (data.Preferences == null)
            {
                // Each default bolt is created while the static units name its own system, and US
                // is restored at the end.
                data.Preferences = new Preferences();
                data.Preferences.DefaultMinimumEdgeDistances = new DefaultPreferences().SetMinimumEdgeDistanceDefaults();
                data.Preferences.DefaultBoltUS = new Bolt();
                CommonDataStatic.Units = EUnit.Metric;
                data.Preferences.DefaultBoltMetric = new Bolt();
                CommonDataStatic.Units = EUnit.US;
                new SaveDataToXML().SavePreferences();
            }
            else if (!CommonDataStatic.LicenseMinimumStandard)
            {
                // Only preferences that were read from file reach this branch; without the license
                // flag, their unit system is forced to US.
                data.Preferences.Units = EUnit.US;
            }
        }

        // The four slot names on both default bolts are emptied on every call, whether the
        // preferences were read or built.
        data.Preferences.DefaultBoltUS.Slot0Name = string.Empty;
        data.Preferences.DefaultBoltUS.Slot1Name = string.Empty;
        data.Preferences.DefaultBoltUS.Slot2Name = string.Empty;
        data.Preferences.DefaultBoltUS.Slot3Name = string.Empty;
        data.Preferences.DefaultBoltMetric.Slot0Name = string.Empty;
        data.Preferences.DefaultBoltMetric.Slot1Name = string.Empty;
        data.Preferences.DefaultBoltMetric.Slot2Name = string.Empty;
        data.Preferences.DefaultBoltMetric.Slot3Name = string.Empty;
        return data.Preferences;
    }

    /// <summary>
    /// Returns the deserialized file, or null when the file is missing, when a full load finds no
    /// members, or when any exception occurs. With dataLoadOnly, it returns right after
    /// FillMissingData and leaves data's joint, report and member settings alone; forBatch only
    /// skips the two preference saves.
    /// </summary>
    public SaveFileStructure LoadWelvatroDrawing(CommonData data, string path, bool dataLoadOnly, bool forBatch)
    {
        var xmlSerializer = new XmlSerializer(typeof(SaveFileStructure));
        bool isPlainXml = false;
        if (!File.Exists(path))
        {
            return null;
        }

        // This flag is reset on every way out of the load below.
        CommonDataStatic.LoadingFileInProgress = true;
        try
        {
            using (var streamReader = new StreamReader(path))
            {
                // Only the first line is checked. Text containing "xml version" marks plain XML;
                // anything else, including an empty file, is treated as compressed.
                string firstLine = streamReader.ReadLine();
                if (firstLine != null && firstLine.Contains("xml version"))
                {
                    isPlainXml = true;
                }

                streamReader.Close();
            }

            SaveFileStructure saveFileStructure;
            if (isPlainXml)
            {
                // The unity dimensions file skips the unit check here and skips all copying into
                // data further down.
                if (path != ConstString.FILE_UNITY_DIMENSIONS)
                {
                    using (var streamReader = File.OpenText(path))
                    {
                        // The unit system is found by searching the whole text for the metric tag;
                        // a file without that tag counts as US.
                        bool isMetric = streamReader.ReadToEnd().Contains("<UnitSystem>Metric</UnitSystem>");
                        if (!dataLoadOnly)
                        {
                            // data.Units changes only when it differs from the file, and only then
                            // are the angle shape lists reloaded with true. With dataLoadOnly, the
                            // lists are reloaded with false and data.Units is left alone.
                            if (isMetric && data.Units == EUnit.US)
                            {
                                data.Units = EUnit.Metric;
                                ConvertShapeUnits.ReloadAngleShapeLists(true);
                            }
                            else if (!isMetric && data.Units == EUnit.Metric)
                            {
                                data.Units = EUnit.US;
                                ConvertShapeUnits.ReloadAngleShapeLists(true);
                            }
                        }
                        else
                        {
                            ConvertShapeUnits.ReloadAngleShapeLists(false);
                        }
                    }
                }

                using FileStream fileStream = File.OpenRead(path);
                saveFileStructure = (SaveFileStructure)xmlSerializer.Deserialize(fileStream);
                fileStream.Close();
            }
            else
            {
                using FileStream fileStream = File.OpenRead(path);
                using var memoryStream = new MemoryStream();
                // A file that is not plain XML is read as raw deflate data and fully decompressed
                // into memory, in chunks of up to 2,000,000 bytes, before anything is parsed.
                using var deflateStream = new DeflateStream(fileStream, CompressionMode.Decompress);
                byte[] buffer = new byte[2000000];
                int count;
                while ((count = deflateStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    memoryStream.Write(buffer, 0, count);
                }

                memoryStream.Position = 0;
                // The bytes are decoded as ASCII only to search for the metric tag; the serializer
                // reads the decompressed bytes themselves.
                bool isMetric = Encoding.ASCII.GetString(memoryStream.ToArray()).Contains("<UnitSystem>Metric</UnitSystem>");
                if (!dataLoadOnly)
                {
                    if (isMetric && data.Units == EUnit.US)
                    {
                        data.Units = EUnit.Metric;
                        ConvertShapeUnits.ReloadAngleShapeLists(true);
                    }
                    else if (!isMetric && data.Units == EUnit.Metric)
                    {
                        data.Units = EUnit.US;
                        ConvertShapeUnits.ReloadAngleShapeLists(true);
                    }
                }
                else
                {
                    ConvertShapeUnits.ReloadAngleShapeLists(false);
                }

                // Deserialization must start from the first decompressed byte.
                memoryStream.Position = 0;
                saveFileStructure = (SaveFileStructure)xmlSerializer.Deserialize(memoryStream);
                deflateStream.Close();
                memoryStream.Close();
                fileStream.Close();
            }

            // Runs for both full and data-only loads, before the early return.
            new LoadDataFromXML().FillMissingData(saveFileStructure);
            if (dataLoadOnly)
            {
                return saveFileStructure;
            }

            if (saveFileStructure != null && path != ConstString.FILE_UNITY_DIMENSIONS)
            {
                // A file with no members counts as a failed load.
                if (!saveFileStructure.DetailDataList.Any())
                {
                    return null;
                }

                if (!forBatch)
                {
                    // Preferences are saved once here, before the file's settings are copied over
                    // them, and again after the connection preferences are replaced.
                    new SaveData().SavePreferences(data);
                }

                data.BeamToColumnType = saveFileStructure.JointConfig;
                data.Preferences.CalcMode = saveFileStructure.CalcMode;
                data.Preferences.SteelCode = saveFileStructure.SteelCode;
                data.Preferences.BracingType = saveFileStructure.BracingType;
                data.ColumnSplice = saveFileStructure.ColumnSplice;
                data.ColumnStiffener = saveFileStructure.ColumnStiffener;
                data.Preferences.Seismic = saveFileStructure.Seismic;
                data.SeismicSettings = saveFileStructure.SeismicSettings;
                data.ReportHighlightList = saveFileStructure.ReportHighlightList;
                data.ReportBookmarkList = saveFileStructure.ReportBookmarkList;
                data.ReportCommentList = new Dictionary<string, string>();
                // The file's report settings are used, but the five view switches and the font
                // list come from the current defaults, and both use-current-date options are
                // turned off.
                if (saveFileStructure.ReportSettings != null)
                {
                    data.Preferences.ReportSettings = saveFileStructure.ReportSettings;
                    data.Preferences.ReportSettings.ShowLeftSideView = data.Preferences.ReportSettingsDefault.ShowLeftSideView;
                    data.Preferences.ReportSettings.ShowRightSideView = data.Preferences.ReportSettingsDefault.ShowRightSideView;
                    data.Preferences.ReportSettings.ShowTopView = data.Preferences.ReportSettingsDefault.ShowTopView;
                    data.Preferences.ReportSettings.ShowFrontView = data.Preferences.ReportSettingsDefault.ShowFrontView;
                    data.Preferences.ReportSettings.Show3DView = data.Preferences.ReportSettingsDefault.Show3DView;
                    data.Preferences.ReportSettings.ReportFontList = data.Preferences.ReportSettingsDefault.ReportFontList;
                    data.Preferences.ReportSettings.UseCurrentDateForCalcDate = false;
                    data.Preferences.ReportSettings.UseCurrentDateForProjectDate = false;
                }

                if (saveFileStructure.ConnectionPreferences == null)
                {
                    // The new default set is written into saveFileStructure as well, so the
                    // returned object also holds it.
                    saveFileStructure.ConnectionPreferences = new ConnectionPreferences();
                }

                data.Preferences.ConnectionPreferences = saveFileStructure.ConnectionPreferences;
                if (!forBatch)
                {
                    new SaveData().SavePreferences(data);
                }

                foreach (ReportComment reportComment in saveFileStructure.ReportCommentList)
                {
                    // A repeated LineNumber makes Add throw; the catch then returns null, after
                    // data has already been partly updated.
                    data.ReportCommentList.Add(reportComment.LineNumber, reportComment.Comment);
                }

                data.ReportOverrideDict = new Dictionary<string, ReportOverride>();
                if (saveFileStructure.ReportOverrideList != null)
                {
                    foreach (ReportOverride reportOverride in saveFileStructure.ReportOverrideList)
                    {
                        // Entries with a null LineId are skipped, and for a repeated id the first
                        // entry wins.
                        if (reportOverride.LineId != null && !data.ReportOverrideDict.ContainsKey(reportOverride.LineId))
                        {
                            data.ReportOverrideDict.Add(reportOverride.LineId, reportOverride);
                        }
                    }
                }

                // The existing dictionary is cleared and reused when present, so every other
                // holder of that dictionary sees the new members.
                if (data.DetailDataDict != null)
                {
                    data.DetailDataDict.Clear();
                }
                else
                {
                    data.DetailDataDict = new Dictionary<EMemberType, DetailData>();
                }

                foreach (DetailData detailData in saveFileStructure.DetailDataList)
                {
                    // A repeated MemberType throws here, which also ends in a null return.
                    data.DetailDataDict.Add(detailData.MemberType, detailData);
                    // Each member's Shape is replaced by a shallow copy of the catalogue shape
                    // with the same name; a name missing from CommonDataStatic.AllShapes throws,
                    // and the load returns null.
                    detailData.Shape = CommonDataStatic.AllShapes[detailData.Shape.Name].ShallowCopy();
                }

                data.DimensionData = saveFileStructure.DimensionData;
                data.CameraData = saveFileStructure.CameraData;
                // Only entries with a non-null version other than v12 raise the notice; entries
                // without a version do not.
                if (data.DimensionData != null && data.DimensionData.Any((d) => d.version != null && d.version != "v12"))
                {
                    data.StatusBarNotice = "Callout positions were migrated from an older file version — use Reset Callouts if any look misplaced";
                }
                else
                {
                    data.StatusBarNotice = string.Empty;
                }
            }

            // Reached for full loads and for the unity dimensions file, but not for data-only
            // loads or failures.
            CommonDataStatic.ForceSave = false;
            return saveFileStructure;
        }
        catch (IOException)
        {
            // File errors and every other exception give the same null result, and the finally
            // block still clears the loading flag.
            return null;
        }
        catch (Exception)
        {
            return null;
        }
        finally
        {
            CommonDataStatic.LoadingFileInProgress = false;
        }
    }
}
