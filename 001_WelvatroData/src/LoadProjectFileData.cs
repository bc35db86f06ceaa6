/*
 * Turns serialized XML into project objects from three sources: a string holding a whole project,
 * a string holding one connection, or a deflate-compressed file on disk. Every project or
 * connection loaded this way goes through FillMissingData, so each connection ends up with
 * DetailData for all seven member types and a DetailDataDict built from that list. The two string
 * loaders set the shared CommonDataStatic.LoadingFileInProgress flag while they work and clear it
 * in finally. The compressed-file loader first switches CommonDataStatic.Units to match the file
 * and only then deserializes. A separate loader reads an uncompressed FramingConditionsProject
 * file.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Welvatro.Data
{
    public class LoadProjectFileData
    {
        #region COPY_PASTE 

        /// <summary>
        /// Reads one connection from XML text and puts it in place of the project's connection with
        /// the same ConnectionIDString. Any exception is swallowed, including the one First throws
        /// when there is no such connection.
        /// </summary>
        public void OpenProjectConnection(ProjectFileStructure projectFileStructure, string pipeData)
        {
            ProjectConnection newConnection;

            try
            {
                // Set before deserializing so that code checking this flag, such as
                // SetTeeLengthData, skips its recalculation while the data is being built; finally
                // clears it even when deserialization fails.
                CommonDataStatic.LoadingFileInProgress = true;

                XmlSerializer serializer = new XmlSerializer(typeof(ProjectConnection));

                using (StringReader reader = new StringReader(pipeData))
                {
                    newConnection = (ProjectConnection)serializer.Deserialize(reader);
                    // The old entry is found before the list changes so that IndexOf below returns
                    // its slot, and the replacement keeps the connection's position in
                    // ConnectionList.
                    ProjectConnection projectConnection = projectFileStructure.ConnectionList.First(c => c.ConnectionIDString == newConnection.ConnectionIDString);
                    // Runs before the swap so the connection placed in the list already has its
                    // full DetailDataList and rebuilt DetailDataDict.
                    FillMissingData(newConnection);
                    projectFileStructure.ConnectionList[projectFileStructure.ConnectionList.IndexOf(projectConnection)] = newConnection;
                }


            }
            catch (IOException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                CommonDataStatic.LoadingFileInProgress = false;
            }

        }

        /// <summary>
        /// Deserializes a whole ProjectFileStructure from XML text and completes each connection
        /// with FillMissingData. Any exception gives null, so callers must test for null rather
        /// than catch; the loading flag is cleared in finally either way.
        /// </summary>
        public ProjectFileStructure OpenProjectData(string pipeData)
        {
            ProjectFileStructure projectFile;

            try
            {
                CommonDataStatic.LoadingFileInProgress = true;

                XmlSerializer serializer = new XmlSerializer(typeof(ProjectFileStructure));

                using (StringReader reader = new StringReader(pipeData))
                {
                    projectFile = (ProjectFileStructure)serializer.Deserialize(reader);
                    foreach (ProjectConnection newConnectionInfo in projectFile.ConnectionList)
                    {
                        FillMissingData(newConnectionInfo);
                    }
                }

                return projectFile;
            }
            catch (IOException)
            {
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



        #endregion COPY_PASTE 

        /// <summary>
        /// Reads a deflate-compressed project file. The decompressed content is first copied into
        /// memory because it is read twice: once as text to find the unit system, then by the
        /// XmlSerializer. Exceptions from a missing file, bad compressed data or bad XML are not
        /// caught here and reach the caller.
        /// </summary>
        public ProjectFileStructure LoadWelvatroProject(string path)
        {
            XmlSerializer fileReader = new XmlSerializer(typeof(ProjectFileStructure));

            ProjectFileStructure newProject;

            using (FileStream fs = File.OpenRead(path))
            {
                using (MemoryStream stream = new MemoryStream())
                using (DeflateStream deflateStream = new DeflateStream(fs, CompressionMode.Decompress))
                {
                    byte[] bytes = new byte[10000000]; //NOTE: Changed sized from 1M to 10M cause there could be more bytes for bigger projects
                    int nRead;
                    // Read returns 0 only at the end of the decompressed data, and each pass
                    // appends just nRead bytes, so a short final read copies none of the buffer's
                    // old contents.
                    while ((nRead = deflateStream.Read(bytes, 0, bytes.Length)) != 0)
                    {
                        stream.Write(bytes, 0, nRead);
                    }

                    stream.Position = 0;
                    // The ASCII text is used only for the marker search below; the serializer
                    // reads the raw bytes from the stream.
                    string s = Encoding.ASCII.GetString(stream.ToArray());

                    // Any file without this exact element text, including one where the tags are
                    // spaced differently, is treated as US units.
                    bool isMetric = s.Contains("<Units>Metric</Units>");

                    // The global unit setting is switched, and the angle shape lists reloaded,
                    // only when it differs from the file's units; when they already match nothing
                    // is reloaded.
                    if (isMetric && (CommonDataStatic.Units == EUnit.US))
                    {
                        CommonDataStatic.Units = EUnit.Metric;
                        ConvertShapeUnits.ReloadAngleShapeLists(true);
                    }
                    else if (!isMetric && (CommonDataStatic.Units == EUnit.Metric))
                    {
                        CommonDataStatic.Units = EUnit.US;
                        ConvertShapeUnits.ReloadAngleShapeLists(true);
                    }

                    stream.Position = 0;


                    newProject = (ProjectFileStructure)fileReader.Deserialize(stream);
                    deflateStream.Close();
                }
                fs.Close();
            }

            // Connections are completed after the streams are closed, so every connection in the
            // returned project has entries for the seven member types.
            foreach (ProjectConnection newConnectionInfo in newProject.ConnectionList)
            {
                FillMissingData(newConnectionInfo);
            }

            return newProject;
        }

        /// <summary>
        /// Ensures each of the seven member types has a DetailData entry. Existing entries,
        /// including duplicates, are kept as they are. Missing ones are appended in this order.
        /// DetailDataList must not be null. DetailDataDict is then rebuilt from the list, the first
        /// entry of each member type winning.
        /// </summary>
        public void FillMissingData(ProjectConnection projectConnection)
        {
            if (!projectConnection.DetailDataList.Exists(d => d.MemberType == EMemberType.PrimaryMember))
            {
                projectConnection.DetailDataList.Add(new DetailData(EMemberType.PrimaryMember));
            }

            if (!projectConnection.DetailDataList.Exists(d => d.MemberType == EMemberType.RightBeam))
            {
                projectConnection.DetailDataList.Add(new DetailData(EMemberType.RightBeam));
            }

            if (!projectConnection.DetailDataList.Exists(d => d.MemberType == EMemberType.LeftBeam))
            {
                projectConnection.DetailDataList.Add(new DetailData(EMemberType.LeftBeam));
            }

            if (!projectConnection.DetailDataList.Exists(d => d.MemberType == EMemberType.UpperRight))
            {
                projectConnection.DetailDataList.Add(new DetailData(EMemberType.UpperRight));
            }

            if (!projectConnection.DetailDataList.Exists(d => d.MemberType == EMemberType.UpperLeft))
            {
                projectConnection.DetailDataList.Add(new DetailData(EMemberType.UpperLeft));
            }

            if (!projectConnection.DetailDataList.Exists(d => d.MemberType == EMemberType.LowerRight))
            {
                projectConnection.DetailDataList.Add(new DetailData(EMemberType.LowerRight));
            }

            if (!projectConnection.DetailDataList.Exists(d => d.MemberType == EMemberType.LowerLeft))
            {
                projectConnection.DetailDataList.Add(new DetailData(EMemberType.LowerLeft));
            }

            projectConnection.DetailDataDict = projectConnection.DetailDataList.GroupBy(d => d.MemberType).ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>
        /// Deserializes an uncompressed FramingConditionsProject XML file. Any failure, including a
        /// missing file or invalid XML, returns null; on success it clears
        /// CommonDataStatic.LoadingFileInProgress before returning.
        /// </summary>
        public FramingConditionsProject ImportTeklaProject(string path)
        {
            XmlSerializer fileReader = new XmlSerializer(typeof(FramingConditionsProject));
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    FramingConditionsProject newProject = (FramingConditionsProject)fileReader.Deserialize(fs);
                    fs.Close();
                    CommonDataStatic.LoadingFileInProgress = false;
                    return newProject;
                }
            }
            catch
            {
                return null;
            }

        }
    }
}
