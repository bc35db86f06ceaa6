using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Welvatro.Data
{
    /// <summary>
    /// Reads the catalogues, the preferences and drawings into the static state, for callers that
    /// have no CommonData (the graphics program through ExternalInterface).
    /// </summary>
    public class LoadDataFromXML
    {
        /// <summary>
        /// The stored preferences, or the defaults when the file is missing or unreadable.
        /// </summary>
        public Preferences LoadPreferencesForUnity()
        {
            try
            {
                using (FileStream fileStream = File.OpenRead(ConstString.FILE_PREFERENCES))
                {
                    return (Preferences)new XmlSerializer(typeof(Preferences)).Deserialize(fileStream);
                }
            }
            catch (Exception)
            {
                return new Preferences();
            }
        }

        /// <summary>
        /// Fills AllShapes with the catalogue of both unit systems and the user's own sections, and
        /// rebuilds the tee list. The
        /// shipped sections have the same dimensions in every edition the steel code names.
        /// </summary>
        public void LoadShapes(ESteelCode steelCode)
        {
            CommonDataStatic.AllShapes = ReadTable<Shape>(ConstString.FILE_SHAPES).ToDictionary(s => s.Name);
            if (File.Exists(ConstString.FILE_USER_SHAPES))
            {
                using (FileStream fileStream = File.OpenRead(ConstString.FILE_USER_SHAPES))
                {
                    foreach (Shape shape in (List<Shape>)new XmlSerializer(typeof(List<Shape>)).Deserialize(fileStream))
                    {
                        CommonDataStatic.AllShapes[shape.Name] = shape;
                    }
                }
            }
            ConvertShapeUnits.ReloadAngleShapeLists(true);
        }

        internal static Dictionary<string, Material> LoadMaterials()
        {
            return ReadTable<Material>(ConstString.FILE_MATERIALS).ToDictionary(m => m.Name);
        }

        internal static Dictionary<string, Weld> LoadWelds()
        {
            return ReadTable<Weld>(ConstString.FILE_WELDS).ToDictionary(w => w.Name);
        }

        /// <summary>
        /// Reads a drawing, plain UTF-8 XML or raw-deflate XML. Unless dataLoadOnly, the units
        /// follow the file and the file becomes the open joint. Returns null for a missing or
        /// unreadable file.
        /// </summary>
        public SaveFileStructure LoadWelvatroDrawing(string path, bool dataLoadOnly)
        {
            if (!File.Exists(path))
            {
                return null;
            }

            CommonDataStatic.LoadingFileInProgress = true;
            try
            {
                byte[] xml = File.ReadAllBytes(path);
                using (var reader = new StreamReader(new MemoryStream(xml)))
                {
                    // A file without an XML declaration on its first line is compressed.
                    if (reader.ReadLine()?.Contains("xml version") != true)
                    {
                        using (var inflated = new MemoryStream())
                        using (var deflateStream = new DeflateStream(new MemoryStream(xml), CompressionMode.Decompress))
                        {
                            deflateStream.CopyTo(inflated);
                            xml = inflated.ToArray();
                        }
                    }
                }

                if (dataLoadOnly)
                {
                    ConvertShapeUnits.ReloadAngleShapeLists(false);
                }
                else
                {
                    CommonDataStatic.Units = Encoding.ASCII.GetString(xml).Contains("<UnitSystem>Metric</UnitSystem>") ? EUnit.Metric : EUnit.US;
                    ConvertShapeUnits.ReloadAngleShapeLists(true);
                }

                var saveFileStructure = (SaveFileStructure)new XmlSerializer(typeof(SaveFileStructure)).Deserialize(new MemoryStream(xml));
                FillMissingData(saveFileStructure);
                if (!dataLoadOnly)
                {
                    CommonDataStatic.BeamToColumnType = saveFileStructure.JointConfig;
                    CommonDataStatic.DetailDataDict = saveFileStructure.DetailDataList.ToDictionary(d => d.MemberType);
                }
                return saveFileStructure;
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

        /// <summary>
        /// Adds an inactive member for each of the seven member types the drawing lacks.
        /// </summary>
        public void FillMissingData(SaveFileStructure saveFileStructure)
        {
            EMemberType[] memberTypes = { EMemberType.PrimaryMember, EMemberType.RightBeam, EMemberType.LeftBeam, EMemberType.UpperRight, EMemberType.UpperLeft, EMemberType.LowerRight, EMemberType.LowerLeft };
            foreach (EMemberType memberType in memberTypes)
            {
                if (!saveFileStructure.DetailDataList.Exists(d => d.MemberType == memberType))
                {
                    saveFileStructure.DetailDataList.Add(new DetailData(memberType));
                }
            }
        }

        /// <summary>
        /// Reads a comma-separated table whose header names the properties of T.
        /// </summary>
        private static List<T> ReadTable<T>(string path) where T : new()
        {
            string[] lines = File.ReadAllLines(path);
            var properties = lines[0].Split(',').Select(name => typeof(T).GetProperty(name)).ToArray();
            var rows = new List<T>();
            foreach (string line in lines.Skip(1).Where(l => l.Trim().Length > 0))
            {
                string[] values = line.Split(',');
                var row = new T();
                for (int i = 0; i < properties.Length; i++)
                {
                    Type type = properties[i].PropertyType;
                    properties[i].SetValue(row, type.IsEnum ? Enum.Parse(type, values[i]) : Convert.ChangeType(values[i], type, CultureInfo.InvariantCulture));
                }
                rows.Add(row);
            }
            return rows;
        }
    }
}
