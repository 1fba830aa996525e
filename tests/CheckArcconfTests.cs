/*
 * Runs the compiled check_arcconf.exe under mono as a separate process and checks its exit code
 * and the start of its standard output. Input comes either from the arcconf.exe in a stubs folder
 * found above the test output, or from a fresh temp folder that Folder fills with a copy of that
 * executable and a controller text built by State. Exit codes follow the plugin's status words: 0
 * OK, 1 WARNING, 2 CRITICAL, and 3 for UNKNOWN or text-only output. Each test starts its own
 * process, and the tests share only the Stubs path.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace check_arcconf.Tests
{
    /// <summary>
    /// Starts the built plugin under Mono, as a user does, against the arcconf stand-in in stubs/
    /// and checks its status line and exit code.
    /// </summary>
    public class CheckArcconfTests
    {
        /// <summary>
        /// Resolved once, when the class is first used. Every test that passes path=Stubs runs
        /// against this folder.
        /// </summary>
        private static readonly string Stubs = FindStubs();

        private static string FindStubs()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs from the test output directory until an ancestor holds stubs/arcconf.exe. If
            // none does, Parent becomes null past the root and the next check throws.
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "arcconf.exe")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "stubs");
        }

        private static (int Code, string Output) Run(params string[] args)
        {
            // Each argument, the plugin path included, is wrapped in double quotes. This keeps a
            // value with spaces, such as args=getconfig 2 al, as one argument for the plugin.
            string cmdArgs = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "check_arcconf.exe") + "\"";
            foreach (string arg in args)
            {
                cmdArgs = cmdArgs + " \"" + arg + "\"";
            }

            var psi = new ProcessStartInfo("mono", cmdArgs);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            // MONO_IOMAP=all lets mono resolve Windows-style paths. The plugin joins paths with a
            // backslash, as the /nonexistent\arcconf.exe message in ReportsMistakes shows.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            var pro = Process.Start(psi);
            // Output is read to the end before WaitForExit. Otherwise a child that fills the pipe
            // could block while the test waits for it to exit.
            string output = pro.StandardOutput.ReadToEnd();
            pro.WaitForExit();
            return (pro.ExitCode, output);
        }

        // A folder holding a copy of the stand-in and the given state as controller<number>.txt.
        private static string Folder(string state, int number = 1)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The executable is copied so a test can replace it without touching stubs, as
            // TimesOut does.
            File.Copy(Path.Combine(Stubs, "arcconf.exe"), Path.Combine(dir, "arcconf.exe"));
            File.WriteAllText(Path.Combine(dir, "controller" + number + ".txt"), state);
            return dir;
        }

        // One controller, one logical device, one hard drive and a device that is not a hard drive.
        private static string State(string ctrl = "Optimal", string level = "Normal", string battery = "Optimal", string drive = "Optimal", string disk = "Online", string smart = "No")
        {
            // Device #1 is marked Failed but is not a hard drive. Tests that expect no Device #1
            // in the output rely on the plugin checking only hard drives.
            return "Controller Status : " + ctrl + "\nController Model : Adaptec 5405\nPhysical Slot : 1\n" +
                   "Temperature : 42 C/ 107 F (" + level + ")\nController Battery Information\nStatus : " + battery + "\n" +
                   "Time remaining (at current draw) : 2 hours 30 minutes\n" +
                   "Logical device name : Data\nRAID level : 5\nStatus of logical device : " + drive + "\n" +
                   "Device #0\nDevice is a Hard drive\nState : " + disk + "\nReported Channel,Device : 0,0\n" +
                   "Vendor : WDC\nModel : WD2003\nSerial number : WD-1\nS.M.A.R.T. : " + smart + "\n" +
                   "Device #1\nDevice is an Enclosure services device\nState : Failed\n";
        }

        [Fact]
        public void ChecksController()
        {
            var run = Run("path=" + Stubs);
            Assert.Equal(0, run.Code);
            // The expected text comes from the data in the stubs folder, not from State, which is
            // why it shows RAID1, the runtime and a second disk.
            Assert.StartsWith("RAID OK: Ctrl: Adaptec 5405 - Slot: 1 (Optimal) Temp: 42C (Normal) - Battery: (Optimal) Runtime: 3days,2h30min - Drive: Data [RAID1] (Optimal) - Disk: Device #0 (Online) - SMART: No - Disk: Device #1 (Online) - SMART: No", run.Output);
        }

        [Fact]
        public void ArgsChooseController()
        {
            // Writes the state as controller2.txt and asks for controller 2. An OK result shows
            // that args replaces the default getconfig 1 al.
            var run = Run("path=" + Folder(State(), 2), "args=getconfig 2 al");
            Assert.Equal(0, run.Code);
            Assert.StartsWith("RAID OK: Ctrl: Adaptec 5405", run.Output);
        }

        [Theory]
        [InlineData("tempwarn=42", 1, "RAID WARNING: ")]
        [InlineData("tempcrit=42", 2, "RAID CRITICAL: ")]
        public void TemperatureThresholds(string threshold, int code, string status)
        {
            // The stub temperature is 42C, so a threshold of 42 already triggers: a reading equal
            // to the threshold counts as reached.
            var run = Run("path=" + Stubs, threshold);
            Assert.Equal(code, run.Code);
            Assert.StartsWith(status, run.Output);
        }

        [Fact]
        public void PrintsPerfdata()
        {
            var run = Run("path=" + Stubs, "perfdata", "tempwarn=60", "tempcrit=65");
            // Perfdata follows a | after the status text in the form label=valueC;warn;crit, using
            // the thresholds given on the command line.
            Assert.Contains("- SMART: No | 'tempCtrl1'=42C;60;65", run.Output);
        }

        [Fact]
        public void TimesOut()
        {
            string dir = Folder(State());
            // Replaces the copied executable with a script that sleeps 10 seconds. The 1 second
            // timeout expires first, so the plugin reports UNKNOWN with code 3.
            File.WriteAllText(Path.Combine(dir, "arcconf.exe"), "#!/bin/sh\nsleep 10\n");
            var run = Run("path=" + dir, "timeout=1");
            Assert.Equal(3, run.Code);
            Assert.StartsWith("UNKNOWN: Plugin terminated. Timeout achieve (1 sec)", run.Output);
        }

        [Fact]
        public void DebugPrintsDetails()
        {
            var run = Run("path=" + Stubs, "debug");
            // Without args or timeout, the debug header shows the defaults: getconfig 1 al and 15
            // seconds.
            Assert.StartsWith("Path: " + Stubs + "\nArgs: getconfig 1 al\nTimeout: 15\n", run.Output);
            Assert.Contains("Controllers found: 1", run.Output);
            Assert.Contains("RAID OK: Ctrl:", run.Output);
        }

        [Theory]
        [InlineData("help", "path     - Full path to arcconf.exe (required)")]
        [InlineData("usage", "check_arcconf path=<Path to arcconf.exe>")]
        [InlineData("version", "check_arcconf - Revision: 2.6")]
        public void PrintsTextAndExits(string arg, string text)
        {
            // Each of these words makes the plugin print its text and exit with 3 before any check
            // runs, even though a valid path is given.
            var run = Run(arg, "path=" + Stubs);
            Assert.Equal(3, run.Code);
            Assert.Contains(text, run.Output);
            Assert.DoesNotContain("RAID OK", run.Output);
        }

        [Fact]
        public void ReportsMistakes()
        {
            var run = Run("args=getconfig 1 al");
            Assert.Equal(3, run.Code);
            Assert.StartsWith("Arguments not set correctly or missing. Please use ARG=VALUE", run.Output);

            run = Run("path=/nonexistent");
            Assert.Equal(3, run.Code);
            Assert.StartsWith(@"UNKNOWN: File not found (/nonexistent\arcconf.exe)", run.Output);

            // Asking for controller 9 against the stubs folder ends in an internal plugin error
            // with code 3.
            run = Run("path=" + Stubs, "args=getconfig 9 al");
            Assert.Equal(3, run.Code);
            Assert.StartsWith("UNKNOWN: Internal Plugin Error. ", run.Output);
        }

        [Theory]
        [InlineData("Optimal", "Normal", "Charging", "Optimal", "Hot Spare", "No", 0)]
        [InlineData("Optimal", "Normal", "Failed", "Optimal", "Online", "No", 1)]
        [InlineData("Optimal", "High", "Optimal", "Optimal", "Online", "No", 2)]
        [InlineData("Failed", "Normal", "Optimal", "Optimal", "Online", "No", 2)]
        [InlineData("Optimal", "Normal", "Optimal", "Degraded", "Online", "No", 1)]
        [InlineData("Optimal", "Normal", "Optimal", "Failed", "Online", "No", 2)]
        [InlineData("Optimal", "Normal", "Optimal", "Optimal", "Online", "Yes", 1)]
        [InlineData("Optimal", "Normal", "Failed", "Degraded", "Failed", "Yes", 2)]
        public void WorstStateWins(string ctrl, string level, string battery, string drive, string disk, string smart, int code)
        {
            // The code is the worst of all parts. For example, the last row has a failed battery,
            // a degraded drive and SMART Yes (each 1 on its own) plus a failed disk (2), so it
            // ends at 2. A Charging battery and a Hot Spare disk keep 0.
            Assert.Equal(code, Run("path=" + Folder(State(ctrl, level, battery, drive, disk, smart))).Code);
        }

        [Fact]
        public void NamesFailedDiskAndSkipsOthers()
        {
            // A battery that is Not Installed drops the Battery part. A failed hard drive is
            // listed with its channel, model and serial. Device #1 stays out of the output even
            // though its state is Failed.
            var run = Run("path=" + Folder(State(battery: "Not Installed", disk: "Failed")));
            Assert.Equal(2, run.Code);
            Assert.Contains("Disk: Device #0 (Failed) Channel: 0,0 - Model: WDC WD2003 - SNR: WD-1 - SMART: No", run.Output);
            Assert.DoesNotContain("Battery", run.Output);
            Assert.DoesNotContain("Device #1", run.Output);
        }
    }
}
