using Welvatro.Data;
using System;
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
        var list = new List<Shape>();
        list.AddRange(LoadUserIShapes("User I-Shapes.txt"));
        foreach (Shape shape in list)
        {
            CommonDataStatic.AllShapes[shape.Name] = shape;
        }
        var dataAccess = new SaveDataToXML();
        dataAccess.SaveUserShapes();
    }

    /// <summary>
    /// Reads one shape per comma-separated line. A missing file gives an empty list. The file is
    /// deleted after a successful read, so the import happens only once.
    /// </summary>
    private List<Shape> LoadUserIShapes(string filePath)
    {
        var list = new List<Shape>();
        if (!File.Exists(filePath))
        {
            return list;
        }

        string[] array = File.ReadAllLines(filePath);
        string[] array2 = array;
        foreach (string text in array2)
        {
            // Fixed to 15 columns so that short lines leave nulls, which the "?? \"0\"" fallbacks
            // turn into 0. A line with more than 15 fields throws an index exception.
            string[] array3 = new string[15];
            string[] array4 = text.Split(new char[1] { ',' }, StringSplitOptions.None);
            for (int j = 0; j < array4.Length; j++)
            {
                // An empty field is left null too, so it also reads as 0.
                if (j == 0 || !string.IsNullOrWhiteSpace(array4[j]))
                    array3[j] = array4[j];
            }

            list.Add(new Shape
            {
                User = true,
                Name = array3[0].Trim().Trim('"'),
                a = float.Parse(array3[2] ?? "0"),
                d = float.Parse(array3[3] ?? "0"),
                tw = float.Parse(array3[4] ?? "0"),
                bf = float.Parse(array3[5] ?? "0"),
                tf = float.Parse(array3[6] ?? "0"),
                kdes = float.Parse(array3[7] ?? "0"),
                kdet = float.Parse(array3[8] ?? "0"),
                k1 = float.Parse(array3[9] ?? "0"),
                t = float.Parse(array3[10] ?? "0"),
                sx = float.Parse(array3[13] ?? "0"),
                zx = float.Parse(array3[14] ?? "0")
            });
        }

        File.Delete(filePath);
        return list;
    }
}
