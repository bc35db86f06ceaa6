/*
 * Loads saved connection drawings (.dsn names) or one project file (.dpj name) into
 * WelvatroFileData records. Both public methods first load preferences through LoadDataFromXML and
 * use their SteelCode to load shapes. They then replace CommonDataStatic.Preferences with a fresh
 * default instance before reading any file. Each loaded connection gets a new random JointGUID and
 * has its DetailDataDict built from DetailDataList by FillDetailDataDict. An exception inside the
 * reading try block makes the whole call return null rather than a partial list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Welvatro.Data;

public class ExternalInterface
{
    /// <summary>
    /// Returns one record per readable drawing name, in input order; an empty input list gives an
    /// empty list, not null.
    /// </summary>
    public List<WelvatroFileData> LoadWelvatroFiles(List<string> fileNameList)
    {
        SaveFileStructure saveFileData;
        List<WelvatroFileData> welvatroFileDataList = new List<WelvatroFileData>();
        LoadDataFromXML loadDataFromXml = new LoadDataFromXML();
        Preferences preferences = new Preferences();
        preferences = loadDataFromXml.LoadPreferencesForUnity();
        loadDataFromXml.LoadShapes(preferences.SteelCode);
        CommonDataStatic.Preferences = new Preferences();
        // Preference and shape loading above run outside this try, so their exceptions reach the
        // caller; only exceptions from here on are turned into a null result, discarding entries
        // already loaded.
        try
        {
            foreach (string fileName in fileNameList)
            {
                // The test is a case-sensitive substring match anywhere in the name, and names
                // without it are skipped silently.
                if (fileName.Contains(".dsn"))
                {
                    saveFileData = loadDataFromXml.LoadWelvatroDrawing(fileName, true);
                    // A null result from the loader skips this name instead of failing the whole
                    // call.
                    if (saveFileData != null)
                    {
                        // JointGUID is generated on every load and not read from the file, so
                        // loading the same file twice gives two different IDs.
                        WelvatroFileData welvatroFileData = new WelvatroFileData()
                        {
                            DetailDataList = saveFileData.DetailDataList,
                            JointConfiguration = saveFileData.JointConfig,
                            UnitSystem = saveFileData.UnitSystem,
                            Seismic = saveFileData.Seismic,
                            CalcMode = saveFileData.CalcMode,
                            SteelCode = saveFileData.SteelCode,
                            BracingType = saveFileData.BracingType,
                            JointGUID = Guid.NewGuid().ToString(),
                            CapacityMax = saveFileData.MaxCapacity,
                            CapacityMin = saveFileData.MinCapacity
                        };
                        FillDetailDataDict(welvatroFileData);
                        welvatroFileDataList.Add(welvatroFileData);
                    }
                }
            }
        }
        catch (Exception)
        {
            return null;
        }
        return welvatroFileDataList;
    }

    /// <summary>
    /// Reads a single project file and returns one record per entry of its ConnectionList, in list
    /// order.
    /// </summary>
    public List<WelvatroFileData> LoadProjectFile(string fileName)
    {
        ProjectFileStructure projectFileData;
        List<WelvatroFileData> welvatroFileDataList = new List<WelvatroFileData>();
        LoadProjectFileData loadProjectFileData = new LoadProjectFileData();
        LoadDataFromXML loadDataFromXml = new LoadDataFromXML();
        Preferences preferences = new Preferences();
        preferences = loadDataFromXml.LoadPreferencesForUnity();
        loadDataFromXml.LoadShapes(preferences.SteelCode);
        CommonDataStatic.Preferences = new Preferences();
        try
        {
            // A name without this substring returns an empty list, not null.
            if (fileName.Contains(".dpj"))
            {
                projectFileData = loadProjectFileData.LoadWelvatroProject(fileName);
                // If the loader returns null, reading ConnectionList throws
                // NullReferenceException, which the catch below turns into a null result.
                foreach (ProjectConnection projectConnection in projectFileData.ConnectionList)
                {
                    // Seismic is fixed to NonSeismic here, CapacityMax comes from the connection's
                    // GaugeCapacity, and the unit system is taken from the project level rather
                    // than per connection.
                    WelvatroFileData welvatroFileData = new WelvatroFileData()
                    {
                        DetailDataList = projectConnection.DetailDataList,
                        JointConfiguration = projectConnection.ConnectionType,
                        UnitSystem = projectFileData.Units,
                        Seismic = ESeismic.NonSeismic,
                        CalcMode = projectConnection.CalcMode,
                        SteelCode = projectConnection.SteelCode,
                        BracingType = projectConnection.BracingType,
                        JointGUID = Guid.NewGuid().ToString(),
                        CapacityMax = projectConnection.GaugeCapacity,
                        CapacityMin = projectConnection.MinCapacity
                    };
                    FillDetailDataDict(welvatroFileData);
                    welvatroFileDataList.Add(welvatroFileData);
                }
            }
        }
        catch (Exception)
        {
            return null;
        }
        return welvatroFileDataList;
    }

    /// <summary>
    /// Indexes the seven positional members, PrimaryMember through LowerLeft but not All or None,
    /// by their type. First takes the earliest match, so later duplicates are ignored. A list
    /// lacking any one of the seven makes First throw InvalidOperationException, which both callers
    /// catch and turn into a null result.
    /// </summary>
    private void FillDetailDataDict(WelvatroFileData welvatroFileData)
    {
        welvatroFileData.DetailDataDict = new Dictionary<EMemberType, DetailData>();
        welvatroFileData.DetailDataDict[EMemberType.PrimaryMember] = welvatroFileData.DetailDataList.First(d => d.MemberType == EMemberType.PrimaryMember);
        welvatroFileData.DetailDataDict[EMemberType.RightBeam] = welvatroFileData.DetailDataList.First(d => d.MemberType == EMemberType.RightBeam);
        welvatroFileData.DetailDataDict[EMemberType.LeftBeam] = welvatroFileData.DetailDataList.First(d => d.MemberType == EMemberType.LeftBeam);
        welvatroFileData.DetailDataDict[EMemberType.UpperRight] = welvatroFileData.DetailDataList.First(d => d.MemberType == EMemberType.UpperRight);
        welvatroFileData.DetailDataDict[EMemberType.UpperLeft] = welvatroFileData.DetailDataList.First(d => d.MemberType == EMemberType.UpperLeft);
        welvatroFileData.DetailDataDict[EMemberType.LowerRight] = welvatroFileData.DetailDataList.First(d => d.MemberType == EMemberType.LowerRight);
        welvatroFileData.DetailDataDict[EMemberType.LowerLeft] = welvatroFileData.DetailDataList.First(d => d.MemberType == EMemberType.LowerLeft);
    }
}

/// <summary>
/// Flat record returned by the loaders; the public parameterless constructor lets XmlSerializer
/// create instances.
/// </summary>
[Serializable]
public class WelvatroFileData
{
    public string JointGUID;
    public List<DetailData> DetailDataList;
    /// <summary>
    /// XmlSerializer cannot handle Dictionary types, so this field is excluded and comes back unset
    /// after deserialization; only DetailDataList carries the members.
    /// </summary>
    [XmlIgnore]
    public Dictionary<EMemberType, DetailData> DetailDataDict;
    public EJointConfiguration JointConfiguration;
    public EUnit UnitSystem;
    public ESeismic Seismic;
    public ECalcMode CalcMode;
    public ESteelCode SteelCode;
    public EBracingType BracingType;
    public double CapacityMin;
    public double CapacityMax;

    public WelvatroFileData()
    {
    }
}
