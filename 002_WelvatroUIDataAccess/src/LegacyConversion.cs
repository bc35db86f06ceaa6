/*
 * Imports user I-shapes from a comma-separated text file in the working directory into the shared
 * shape catalogue, saves the user shapes, and deletes the text file once it has been fully read.
 */
using Welvatro.Data;
using System.Collections.Generic;
using System.IO;

namespace Welvatro.UI.DataAccess;

internal class LegacyConversion
{
    /// <summary>
    /// Imports a legacy user I-shape text file into the catalogue and then saves the user shapes.
    /// </summary>
    internal void LoadUserIShapes()
    {
        foreach (Shape shape in LoadUserIShapes("User I-Shapes.txt"))
        {
            // A shape whose name already exists in the catalogue is replaced by the imported one.
            CommonDataStatic.AllShapes[shape.Name] = shape;
        }
        new SaveDataToXML().SaveUserShapes();
    }

    private List<Shape> LoadUserIShapes(string filePath)
    {
        var list = new List<Shape>();
        // With no file there is nothing to import; the caller still saves the user shapes.
        if (!File.Exists(filePath))
        {
            return list;
        }

        foreach (string line in File.ReadAllLines(filePath))
        {
            // A line may hold at most 15 values, because higher indexes fall outside this array.
            // Fields 1, 11 and 12 are stored in the array but never read.
            string[] fields = new string[15];
            string[] values = line.Split(',');
            for (int j = 0; j < values.Length; j++)
            {
                // An empty field is left null too, so it also reads as 0.
                if (j == 0 || !string.IsNullOrWhiteSpace(values[j]))
                    fields[j] = values[j];
            }

            list.Add(new Shape
            {
                User = true,
                Name = fields[0].Trim().Trim('"'),
                a = float.Parse(fields[2] ?? "0"),
                d = float.Parse(fields[3] ?? "0"),
                tw = float.Parse(fields[4] ?? "0"),
                bf = float.Parse(fields[5] ?? "0"),
                tf = float.Parse(fields[6] ?? "0"),
                kdes = float.Parse(fields[7] ?? "0"),
                kdet = float.Parse(fields[8] ?? "0"),
                k1 = float.Parse(fields[9] ?? "0"),
                t = float.Parse(fields[10] ?? "0"),
                sx = float.Parse(fields[13] ?? "0"),
                zx = float.Parse(fields[14] ?? "0")
            });
        }

        // The file is deleted only after every line has parsed; a float.Parse failure throws
        // before this point, and the file stays.
        File.Delete(filePath);
        return list;
    }
}
