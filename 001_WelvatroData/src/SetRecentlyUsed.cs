/*
 * Maintains two lists stored in the shared CommonDataStatic.Preferences: recently used shapes,
 * kept separately per unit system, and recently opened files. A new shape is pushed to the front,
 * and the list is capped per shape type. The file list is pruned of files that no longer exist,
 * turned into short display labels, and written back to the preferences in its pruned form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Welvatro.Data
{
    public static class SetRecentlyUsed
    {
        /// <summary>
        /// A shape whose Code is already in the list is neither added again nor moved to the front.
        /// A new shape goes to index 0; if its type then has more than NumberOfRecentlyUsedShapes
        /// entries, the last entry of that type is removed and other types are untouched. With a
        /// cap of 5, inserting a sixth shape of one type drops the oldest of that type.
        /// </summary>
        public static void SetRecentlyUsedShape(Shape shape)
        {
            RecentShape currentShape = new RecentShape();

            currentShape.ShapeCode = shape.Code;
            currentShape.ShapeType = shape.TypeEnum;
            currentShape.ShapeDisplayDepth = shape.DisplayDepth;

            List<RecentShape> list;

            // Every unit setting other than US uses the metric list.
            if (CommonDataStatic.Units == EUnit.US)
            {
                list = CommonDataStatic.Preferences.RecentShapeListUS;
            }
            else
            {
                list = CommonDataStatic.Preferences.RecentShapeListMetric;
            }

            if (list.Count(s => s.ShapeCode == shape.Code) < 1)
            {
                int recentCount = CommonDataStatic.Preferences.NumberOfRecentlyUsedShapes;

                list.Insert(0, currentShape);

                List<RecentShape> sameTypeShapes = list.Where(s => s.ShapeType == currentShape.ShapeType).ToList();

                if (sameTypeShapes.Count > recentCount)
                {
                    list.Remove(sameTypeShapes[sameTypeShapes.Count - 1]);
                }
            }
        }

        /// <summary>
        /// Returns display label to full path, where each placeholder entry maps to an empty path.
        /// If an exception occurs, whatever was collected before it is returned.
        /// </summary>
        public static Dictionary<string, string> GetRecentlyOpenedFileList()
        {
            Dictionary<string, string> fileList = new Dictionary<string, string>();

            try
            {
                if (CommonDataStatic.Preferences.NumberOfRecentlyOpenFiles == 0)
                {
                    fileList.Add("File history disabled in Settings", string.Empty);
                }
                else if (CommonDataStatic.Preferences.RecentFileList.Any())
                {
                    for (int i = 0; i < CommonDataStatic.Preferences.RecentFileList.Count(); i++)
                    {
                        string file = CommonDataStatic.Preferences.RecentFileList[i];
                        // A path such as "C:\a\b\c\d.xml" splits into five parts and is shown as
                        // "C:\...\c\d.xml"; paths of three parts or fewer are shown whole.
                        string[] splitFile = file.Split("\\".ToCharArray());

                        string fileDescription;

                        if (splitFile.Count() <= 3)
                        {
                            fileDescription = file;
                        }
                        else
                        {
                            fileDescription = splitFile[0] + "\\...\\" + splitFile[splitFile.Length - 2] + "\\" + splitFile[splitFile.Length - 1];
                        }

                        if (File.Exists(file))
                        {
                            // Two files that shorten to the same label keep the full path.
                            fileList.Add(fileList.ContainsKey(fileDescription) ? file : fileDescription, file);
                        }

                    }

                    // The stored list is rebuilt from the dictionary, so entries whose file no
                    // longer exists are dropped from the preferences as well.
                    CommonDataStatic.Preferences.RecentFileList.Clear();

                    foreach (KeyValuePair<string, string> item in fileList)
                    {
                        CommonDataStatic.Preferences.RecentFileList.Add(item.Value);
                    }
                }
                else
                {
                    fileList.Add("No recent files available.", string.Empty);
                }

                //We want to eliminate files in excess of what the NumberOfRecentlyOpenFiles currently is set to
                //Otherwise, the lists become redundant since we only care about the NumberOfRecentlyOpenFiles
                if (CommonDataStatic.Preferences.NumberOfRecentlyOpenFiles > 0)
                {
                    // Only the returned dictionary is trimmed to the setting; the stored
                    // preference list keeps all surviving files. When history is disabled the
                    // setting is 0, so the placeholder is returned untrimmed.
                    fileList = fileList.Take(CommonDataStatic.Preferences.NumberOfRecentlyOpenFiles).ToDictionary(f => f.Key, f => f.Value);
                }
            }
            catch (Exception)
            {
            }

            return fileList;
        }
    }
}
