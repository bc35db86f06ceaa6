using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Welvatro.Data
{
    /// <summary>
    /// Writes the preferences, compressed drawings and the user shapes.
    /// </summary>
    public class SaveDataToXML
    {
        public void SavePreferences()
        {
            using (var writer = new StreamWriter(ConstString.FILE_PREFERENCES))
            {
                new XmlSerializer(typeof(Preferences)).Serialize(writer, CommonDataStatic.Preferences);
            }
        }

        /// <summary>
        /// Writes the drawing as raw-deflate UTF-8 XML, the compressed form the loaders read.
        /// </summary>
        public void CompressAndSaveFile(SaveFileStructure saveFileStructure, string path)
        {
            using (FileStream file = File.Create(path))
            using (var deflateStream = new DeflateStream(file, CompressionMode.Compress))
            using (var writer = new StreamWriter(deflateStream, new UTF8Encoding(false)))
            {
                new XmlSerializer(typeof(SaveFileStructure)).Serialize(writer, saveFileStructure);
            }
        }

        /// <summary>
        /// Writes the user's own sections of the catalogue; LoadDataFromXML.LoadShapes reads them
        /// back.
        /// </summary>
        public void SaveUserShapes()
        {
            List<Shape> userShapes = CommonDataStatic.AllShapes.Values.Where(s => s.User).ToList();
            using (var writer = new StreamWriter(ConstString.FILE_USER_SHAPES))
            {
                new XmlSerializer(typeof(List<Shape>)).Serialize(writer, userShapes);
            }
        }
    }
}
