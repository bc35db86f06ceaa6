/*
 * Main takes one of two paths. "save PATH" builds a CommonData in memory and writes it with
 * SaveData. Any other arguments are sorted by extension: all .dsn files go to ExternalInterface in
 * one call, and each .dpj goes in its own call. The joints gathered are then printed with their
 * active members, and the exit code is 1 when no joint came back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welvatro.Data;
using Welvatro.UI.DataAccess;

namespace Welvatro.Example
{
    /// <summary>
    /// "save PATH" saves a small joint as the program does; otherwise, the graphics program's part:
    /// hands the drawing (.dsn) and project (.dpj) files named on the command line to
    /// ExternalInterface and prints the joints it gets back.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Save needs exactly two arguments; "save" alone or with more arguments falls through
            // to the loading path.
            if (args.Length == 2 && args[0] == "save")
            {
                Save(args[1]);
                return 0;
            }

            var externalInterface = new ExternalInterface();
            var joints = new List<WelvatroFileData>();
            // The extension test is case-sensitive, so ".DSN" is skipped. A null list from
            // ExternalInterface counts as no joints.
            joints.AddRange(externalInterface.LoadWelvatroFiles(args.Where(a => a.EndsWith(".dsn")).ToList()) ?? new List<WelvatroFileData>());
            foreach (string project in args.Where(a => a.EndsWith(".dpj")))
            {
                joints.AddRange(externalInterface.LoadProjectFile(project) ?? new List<WelvatroFileData>());
            }

            foreach (WelvatroFileData joint in joints)
            {
                Console.WriteLine(joint.JointConfiguration + ", " + joint.UnitSystem + ", " + joint.SteelCode);
                foreach (DetailData member in joint.DetailDataDict.Values.Where(m => m.IsActive))
                {
                    Console.WriteLine("  " + member.MemberType + ": " + member.ShapeName);
                }
            }
            return joints.Count > 0 ? 0 : 1;
        }

        /// <summary>
        /// A W14X90 column with a W18X50 beam on a single plate, from the catalogue.
        /// </summary>
        private static void Save(string path)
        {
            var data = new CommonData();
            // The shapes are loaded for data.SteelCode after the preferences have filled data, and
            // they must be in AllShapes before the lookups below.
            new LoadData().LoadPreferences(data);
            new LoadDataFromXML().LoadShapes(data.SteelCode);
            data.BeamToColumnType = EJointConfiguration.BeamToColumnFlange;
            data.DetailDataDict = new Dictionary<EMemberType, DetailData>();
            // All seven member slots are filled, though only the column and the right beam are set
            // below.
            foreach (EMemberType memberType in new[] { EMemberType.PrimaryMember, EMemberType.RightBeam, EMemberType.LeftBeam, EMemberType.UpperRight, EMemberType.LowerRight, EMemberType.UpperLeft, EMemberType.LowerLeft })
            {
                data.DetailDataDict[memberType] = new DetailData(memberType);
            }

            DetailData column = data.DetailDataDict[EMemberType.PrimaryMember];
            column.ShapeType = EShapeType.WideFlange;
            // ShallowCopy gives the member its own object rather than the catalogue's entry
            // itself.
            column.Shape = CommonDataStatic.AllShapes["W14X90"].ShallowCopy();
            DetailData beam = data.DetailDataDict[EMemberType.RightBeam];
            beam.ShapeType = EShapeType.WideFlange;
            beam.Shape = CommonDataStatic.AllShapes["W18X50"].ShallowCopy();
            beam.ShearConnection = EShearCarriedBy.SinglePlate;

            // Failure only prints a message; Main still returns 0 on the save path.
            Console.WriteLine(new SaveData().SaveWelvatroDrawing(data, path, false) ? "Saved " + path : "Could not save " + path);
        }
    }
}
