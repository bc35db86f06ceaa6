using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Welvatro.Tests.WebAccess
{
    /// <summary>
    /// A free loopback address for the web service, the service program started on it, and an
    /// application domain for its client whose configuration file points AlbeRexServiceAddress at
    /// it, as a calling program's does.
    /// </summary>
    public static class LocalService
    {
        public static string Address()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            return address;
        }

        /// <summary>
        /// Runs the service program under Mono from the databases' folder, where it finds them,
        /// with its configuration's address replaced; its other assemblies stay with the tests.
        /// Returns once it listens.
        /// </summary>
        public static Process StartProgram(string folder, string address)
        {
            string tests = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(tests, "Welvatro.WebAccess.exe"), Path.Combine(folder, "Welvatro.WebAccess.exe"));
            File.WriteAllText(Path.Combine(folder, "Welvatro.WebAccess.exe.config"),
                File.ReadAllText(Path.Combine(tests, "Welvatro.WebAccess.exe.config")).Replace("http://localhost:5080/", address));
            var start = new ProcessStartInfo("mono", "Welvatro.WebAccess.exe") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_PATH"] = tests;
            Process program = Process.Start(start);
            program.StandardOutput.ReadLine();
            return program;
        }

        public static AppDomain ClientDomain(string address)
        {
            string configuration = Path.Combine(Path.GetTempPath(), "welvatro-client.config");
            File.WriteAllText(configuration, "<configuration><appSettings><add key=\"AlbeRexServiceAddress\" value=\"" + address + "api/\" /></appSettings></configuration>");
            return AppDomain.CreateDomain("AlbeRex client", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configuration });
        }
    }
}
