using System;
using System.Collections.Generic;
using System.Linq;
using Welvatro.Data;

namespace Welvatro.Example
{
    /// <summary>
    /// The graphics program's part: hands the drawing (.dsn) and project (.dpj) files named on the
    /// command line to ExternalInterface and prints the joints it gets back.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var externalInterface = new ExternalInterface();
            var joints = new List<WelvatroFileData>();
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
    }
}
