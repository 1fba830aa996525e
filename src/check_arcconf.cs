/*
 * Runs as a monitoring plugin: it reads key=value arguments, starts the timeout timer, runs
 * arcconf.exe and splits its standard output into lines. A single pass over those lines pushes a
 * Controller, LogDrive or PhyDisk onto a stack whenever a section header appears, and fills the
 * top entry from the field lines that follow. Each stack is then walked in output order to build
 * the status message, optional performance data and a return code that can only rise. The normal
 * end, the error handlers and the timer callback all finish in ExitToNagios, which prints one
 * result line and terminates the process with that code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Timers;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace check_arcconf
{
    internal sealed class check_arcconf
    {
        // ------------------ -- check_arcconf -- -----------------
        // This nagios plugin for checking the arcconf information
        // of Adaptec RAID Controllers
        // Products: Adaptec SCSI RAID 2xxxS/2xxxSA Series
        //           SnapServer 2100/2200 Series
        // -------------------------------------------------------

        private const string AUTHOR = "Northwind Systems Ltd";
        private const string EMAIL = "development@northwind.example";
        private const string PROGRAMNAME = "check_arcconf";
        private const string VERSION = "Revision: 2.6";

        /// <summary>
        /// Return codes of the monitoring plugin convention; their numeric order doubles as
        /// severity order for ReturnCode.
        /// </summary>
        private const int OK = 0;
        private const int WARNING = 1;
        private const int CRITICAL = 2;
        private const int UNKNOWN = 3;

        /// <summary>
        /// Starts at -1 so the first assignment through ReturnCode, even OK, is accepted.
        /// </summary>
        private static int _returnCode = -1; // The returnCoode send back to Nagios
        private static int ReturnCode // This Property set the highest alarming ReturnCode
        {
            get
            {
                return _returnCode;
            }

            set
            {
                // Only a more severe code is stored, so a later OK cannot hide an earlier problem:
                // setting OK, then CRITICAL, then WARNING leaves 2.
                if (value > _returnCode)
                {
                    _returnCode = value;
                }
            }
        }

        /// <summary>
        /// Stays "notSet" unless a path= argument is given; Main exits with UNKNOWN in that case.
        /// </summary>
        private static string path = "notSet";              // Path to arcconf.exe
        private static string cmdArgs = "getconfig 1 al";   // Arguments for arcconf.exe
        private static bool debug = false;                  // Debugging mode. Prints everything to the Console
        private static int timeout = 15;                    // Seconds before the plugin times out

        // Ctrl Temperature Thresholds
        private static int tempWarning = 70;
        private static int tempCritical = 80;

        private static bool printPdata = false;             // Print performance data


        private static System.Timers.Timer _timer;          // Timeout Timer
        private static System.Timers.Timer timer
        {
            get
            {
                return _timer;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Moves the Elapsed subscription from the old timer to the new one. A freshly
                // built handler still detaches the earlier one because delegate equality compares
                // target and method.
                ElapsedEventHandler handler = new ElapsedEventHandler(pluginTimedout);

                if (_timer != null)
                {
                    _timer.Elapsed -= handler;
                }

                _timer = value;

                if (_timer != null)
                {
                    _timer.Elapsed += handler;
                }
            }
        }

        static check_arcconf()
        {
            // Creating the timer here attaches pluginTimedout before Main runs; the timer stays
            // disabled until Main sets the interval.
            timer = new System.Timers.Timer();
        }

        // Main routine
        // Returns Process return code (Nagios compatible)
        //         0 : Everthing is OK
        //         1 : Warning
        //         2 : Critical
        //         3 : Reading data from arcconf failed
        /// <summary>
        /// Entry point of check_arcconf.
        /// </summary>
        /// <param name="args">Command-line arguments passed to the plugin.</param>
        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                string cmdRes;
                Stack<Controller> ctrlList;
                Stack<LogDrive> logDriveList;
                Stack<PhyDisk> phyDiskList;

                bool inBattery;

                string Msg = "";

                // Get commandline Arguments
                foreach (string arg in args)
                {
                    // Keys are matched case-insensitively by prefix, and the value is the text
                    // after the first '=' up to any second one. A key without '=' makes the index
                    // throw, which the outer catch reports as UNKNOWN.
                    if (arg.ToLower().StartsWith("path"))
                    {
                        path = arg.Split('=')[1];
                    }
                    if (arg.ToLower().StartsWith("args"))
                    {
                        cmdArgs = arg.Split('=')[1];
                    }
                    if (arg.ToLower().StartsWith("tempwarn"))
                    {
                        tempWarning = Conversions.ToInteger(arg.Split('=')[1]);
                    }
                    if (arg.ToLower().StartsWith("tempcrit"))
                    {
                        tempCritical = Conversions.ToInteger(arg.Split('=')[1]);
                    }
                    if (arg.ToLower().StartsWith("debug"))
                    {
                        debug = true;
                    }
                    if (arg.ToLower().StartsWith("perfdata"))
                    {
                        printPdata = true;
                    }
                    if (arg.ToLower().StartsWith("version"))
                    {
                        // version, usage and help each print and end the process at once, so
                        // arguments after them are never read.
                        PrintVersion();
                    }
                    if (arg.ToLower().StartsWith("usage"))
                    {
                        PrintUsage();
                    }
                    if (arg.ToLower().StartsWith("help"))
                    {
                        PrintHelp();
                    }
                    // Unlike the other keys, this prefix includes '=', so an argument such as
                    // "timeoutx" is ignored.
                    if (arg.ToLower().StartsWith("timeout="))
                    {
                        timeout = Conversions.ToInteger(arg.Split('=')[1]);
                    }
                }

                // Check if "path=" is set
                if (path == "notSet")
                {
                    ExitToNagios(UNKNOWN, "Arguments not set correctly or missing. Please use ARG=VALUE");
                }

                if (debug)
                {
                    Console.WriteLine("Path: " + path);
                    Console.WriteLine("Args: " + cmdArgs);
                    Console.WriteLine("Timeout: " + timeout);
                }

                // Starting Timer
                timer.Interval = timeout * 1000;
                // The interval above is in milliseconds, so the default 15 s becomes 15000. A
                // timeout of 0 or less makes that assignment throw, giving UNKNOWN through the
                // catch.
                timer.Enabled = true;

                // Calling arcconf and saving the output
                cmdRes = callArcconf(path, cmdArgs);
                if (debug)
                {
                    Console.Write(Constants.vbCrLf + cmdRes + Constants.vbCrLf);
                }

                // Splitting output and iterate line by line
                var lines = cmdRes.Split('\r');

                // Each stack's top is the entry currently being filled. Field lines that arrive
                // before any header make Peek throw, which ends in UNKNOWN.
                ctrlList = new Stack<Controller>();
                logDriveList = new Stack<LogDrive>();
                phyDiskList = new Stack<PhyDisk>();
                inBattery = false;

                foreach (var line in lines)
                {
                    // Splitting on '\r' alone leaves the '\n' of CRLF output at the start of each
                    // piece; Trim removes it together with the indentation.
                    var res = line.Trim();
                    // A "Controller Status" line opens a new controller record, so it must come
                    // first in the output for each controller. The branch order also keeps this
                    // line away from the battery "Status :" test below, which would match it as
                    // well.
                    if (Regex.IsMatch(res, @"(\s*)(Controller Status)(\s*:)"))
                    {
                        ctrlList.Push(new Controller());
                        ctrlList.Peek().Status = res.Split(':')[1].Trim();  // Split and add value to List
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Controller Model)(\s*:)"))
                    {
                        ctrlList.Peek().Model = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"^.*Temperature\s*:\s*(\d+) C\/ \d+ F \((.*)\)"))
                    {
                        // For a line such as "Temperature : 45 C/ 113 F (Normal)", group 1 gives
                        // 45 as the Celsius value and group 2 gives "Normal" as the level.
                        ctrlList.Peek().Temperature = Conversions.ToInteger(Regex.Match(res, @"^.*Temperature\s*:\s*(\d+) C\/ \d+ F \((.*)\)").Groups[1].Value);
                        ctrlList.Peek().TemperatureLevel = Regex.Match(res, @"^.*Temperature\s*:\s*(\d+) C\/ \d+ F \((.*)\)").Groups[2].Value;
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Physical Slot)(\s*:)"))
                    {
                        ctrlList.Peek().Slot = Conversions.ToInteger(res.Split(':')[1].Trim());
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Controller Battery Information)"))
                    {
                        // The flag is never cleared, so every later "Status :" line is read as the
                        // battery status of the current top controller.
                        inBattery = true;
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Status)(\s*:)") & inBattery)
                    {
                        ctrlList.Peek().Battery = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Time remaining)(.*)(\s*:)") & inBattery)
                    {
                        ctrlList.Peek().Runtime = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Logical device name)(\s*:)", RegexOptions.IgnoreCase))
                    {
                        logDriveList.Push(new LogDrive());
                        logDriveList.Peek().Name = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(RAID level)(\s*:)"))
                    {
                        logDriveList.Peek().RAID_Level = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Status of logical device)(\s*:)", RegexOptions.IgnoreCase))
                    {
                        logDriveList.Peek().Status = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Device #)"))
                    {
                        // The whole trimmed header line, including the "Device #" text, becomes
                        // the disk name.
                        phyDiskList.Push(new PhyDisk());
                        phyDiskList.Peek().Name = res.Trim();
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Device is a Hard drive)"))
                    {
                        phyDiskList.Peek().isHardDrive = true;
                    }
                    else if (Regex.IsMatch(res, @"(\s*)State(\s*:)") & !Regex.IsMatch(res, @"(\s*)Power State(\s*:)"))
                    {
                        // Power State lines are excluded so only the device state is stored, since
                        // the unanchored "State" pattern would match both.
                        phyDiskList.Peek().Status = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"Serial number(\s*:)"))
                    {
                        phyDiskList.Peek().SerialNumber = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Reported Channel,Device)(\s*:)") | Regex.IsMatch(res, @"(\s*)(Reported Enclosure,Slot)(\s*:)"))
                    {
                        // Either location line fills Channel, depending on which one the tool
                        // prints for the device.
                        phyDiskList.Peek().Channel = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"(\s*)(Reported Channel,Device\(T:L\))(\s*:)"))
                    {
                        // This label has its own colon, as in "Reported Channel,Device(T:L) :
                        // 0,1(1:0)". Splitting into at most 3 parts on ':' yields the two label
                        // halves and then " 0,1(1:0)" with its inner colons intact.
                        phyDiskList.Peek().Channel = Strings.Split(res, ":", 3)[2].Trim();
                    }
                    else if (Regex.IsMatch(res, @"Vendor(\s*:)"))
                    {
                        phyDiskList.Peek().Vendor = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"^Model(\s*:)"))
                    {
                        // Anchored at the line start so labels that merely contain "Model" do not
                        // overwrite the disk model.
                        phyDiskList.Peek().Model = res.Split(':')[1].Trim();
                    }
                    else if (Regex.IsMatch(res, @"S.M.A.R.T.(\s*:)"))
                    {
                        phyDiskList.Peek().SMART = res.Split(':')[1].Trim();
                    }
                }

                string Perfdata = "";

                // Copy to array to cherry-pick entries and analyse them
                Controller currentCtrlA;
                LogDrive currentLogDriveA;
                PhyDisk currentPhyDiskA;

                // Stack.ToArray lists the newest entry first, so walking from the upper bound down
                // to 0 visits entries in output order: pushing A, B, C gives [C, B, A], and t = 2
                // yields A first.
                for (int t = ctrlList.ToArray().GetUpperBound(0); t >= 0; t -= 1)
                {
                    currentCtrlA = ctrlList.ToArray()[t];

                    // Display Controller and important states
                    Msg = Msg + "Ctrl: " + currentCtrlA.Model + " - Slot: " + currentCtrlA.Slot + " (" + currentCtrlA.Status + ") Temp: " + currentCtrlA.Temperature + "C (" + currentCtrlA.TemperatureLevel + ") - ";

                    // Check battery state, one or more battery are installed
                    if (!(currentCtrlA.Battery.Equals("Not Installed") | currentCtrlA.Battery.Equals("notSet")))
                    {
                        // Reached only when a battery status exists and is not "Not Installed".
                        // "Optimal", "Okay" and "Charging" count as healthy; anything else is a
                        // warning.
                        Msg = Msg + "Battery: (" + currentCtrlA.Battery + ") Runtime: " + currentCtrlA.Runtime + " - ";

                        if ((currentCtrlA.Battery.Equals("Optimal")) | (currentCtrlA.Battery.Equals("Okay")) | (currentCtrlA.Battery.Equals("Charging")))
                        {
                            ReturnCode = OK;
                        }
                        else
                        {
                            ReturnCode = WARNING;
                        }
                    }

                    // Check Ctrl Tempertur
                    if (currentCtrlA.Temperature >= tempCritical)
                    {
                        // Because ReturnCode never lowers, the warning test below cannot undo a
                        // critical result: at 85 with the defaults 70/80 the code is set to 2, and
                        // the later attempt to set 1 is ignored.
                        ReturnCode = CRITICAL;
                    }

                    if (currentCtrlA.Temperature >= tempWarning)
                    {
                        ReturnCode = WARNING;
                    }

                    if (!(currentCtrlA.TemperatureLevel.Equals("Normal")))
                    {
                        // A level other than "Normal" is critical even below the thresholds. So is
                        // a controller with no temperature line, whose level stays "notSet".
                        ReturnCode = CRITICAL;
                    }

                    // Check Controller Status
                    if (currentCtrlA.Status.Equals("Optimal") | currentCtrlA.Status.Equals("OK"))
                    {
                        ReturnCode = OK;
                    }
                    else
                    {
                        ReturnCode = CRITICAL;
                    }

                    // Adds one performance item per controller; for example, slot 1 at 45 with the
                    // defaults gives 'tempCtrl1'=45C;70;80 followed by a space.
                    Perfdata = Perfdata + "'tempCtrl" + currentCtrlA.Slot + "'" + "=" + currentCtrlA.Temperature + "C;" + tempWarning + ";" + tempCritical + " ";
                }


                for (int t = logDriveList.ToArray().GetUpperBound(0); t >= 0; t -= 1)
                {
                    currentLogDriveA = logDriveList.ToArray()[t];

                    // The RAID level is appended after the literal "RAID", so a level of "5" reads
                    // "[RAID5]".
                    Msg = Msg + "Drive: " + currentLogDriveA.Name + " [RAID" + currentLogDriveA.RAID_Level + "] (" + currentLogDriveA.Status + ") - ";

                    // Check Logical Drive status
                    if (currentLogDriveA.Status.Equals("Optimal") | currentLogDriveA.Status.Equals("OK"))
                    {
                        ReturnCode = OK;
                    }
                    else if (currentLogDriveA.Status.Equals("Degraded"))
                    {
                        // Only "Degraded" is a warning; any other non-healthy status, including an
                        // unset "notSet", is critical.
                        ReturnCode = WARNING;
                    }
                    else
                    {
                        ReturnCode = CRITICAL;
                    }
                }


                for (int t = phyDiskList.ToArray().GetUpperBound(0); t >= 0; t -= 1)
                {
                    currentPhyDiskA = phyDiskList.ToArray()[t];

                    // Devices not flagged as hard drives are neither reported nor rated.
                    if (currentPhyDiskA.isHardDrive)
                    {
                        // Check State
                        if (currentPhyDiskA.Status.Equals("Online") | currentPhyDiskA.Status.Equals("Online (JBOD)") | currentPhyDiskA.Status.Equals("Ready") | currentPhyDiskA.Status.Equals("Hot Spare") | currentPhyDiskA.Status.Equals("Global Hot-Spare") | currentPhyDiskA.Status.Equals("Raw (Pass Through)") | currentPhyDiskA.Status.Equals("Dedicated Hot-Spare"))
                        {
                            // Healthy disks list only name and state; the else branch adds
                            // channel, vendor, model and serial number to locate the failing disk.
                            Msg = Msg + "Disk: " + currentPhyDiskA.Name + " (" + currentPhyDiskA.Status + ") - ";
                            ReturnCode = OK;
                        }
                        else
                        {
                            Msg = Msg + "Disk: " + currentPhyDiskA.Name + " (" + currentPhyDiskA.Status + ") Channel: " + currentPhyDiskA.Channel + " - Model: " + currentPhyDiskA.Vendor + " " + currentPhyDiskA.Model + " - SNR: " + currentPhyDiskA.SerialNumber + " - ";
                            ReturnCode = CRITICAL;
                        }

                        // Check SMART State

                        if (currentPhyDiskA.SMART.Equals("No"))
                        {
                            // Only the value "No" keeps the disk at OK; any other value, including
                            // "notSet" when no SMART line was parsed, raises WARNING.
                            Msg = Msg + "SMART: " + currentPhyDiskA.SMART + " - ";
                            ReturnCode = OK;
                        }
                        else
                        {

                            Msg = Msg + "SMART: " + currentPhyDiskA.SMART + " - ";
                            ReturnCode = WARNING;
                        }
                    }
                }

                if (printPdata)
                {
                    // Substring drops the trailing " - " separator left by the last entry. With
                    // nothing parsed, Msg is empty, Substring throws and the catch reports
                    // UNKNOWN. The text after " | " is the performance data part.
                    ExitToNagios(ReturnCode, Msg.Substring(0, Msg.Length - 3) + " | " + Perfdata);
                }
                else
                {
                    ExitToNagios(ReturnCode, Msg.Substring(0, Msg.Length - 3));
                }
            }
            catch (Exception e)
            {
                if (debug)
                {
                    Console.WriteLine(e.StackTrace);
                }

                // Any failure in parsing, argument conversion or rating ends here as UNKNOWN,
                // carrying the exception message.
                ExitToNagios(UNKNOWN, "UNKNOWN: Internal Plugin Error. " + e.Message);
            }
        }
         
        /// <summary>
        /// Calls the arcconf utility and returns its standard output.
        /// </summary>
        /// <param name="path">Path to arcconf.exe.</param>
        /// <param name="cmdArgs">Arguments passed to arcconf.exe.</param>
        /// <returns>The standard output of arcconf.</returns>
        public static string callArcconf(string path, string cmdArgs)
        {
            string cmdRes;
            try
            {
                // Appending "\arcconf.exe" to path
                if (!path.EndsWith(@"\arcconf.exe"))
                {
                    // A directory such as C:\Tools becomes C:\Tools\arcconf.exe, while a path
                    // already ending in \arcconf.exe is kept. The test is case-sensitive.
                    path = path + @"\arcconf.exe";
                }

                // Checking if path exists
                if (!File.Exists(path))
                {
                    // ExitToNagios ends the process, so the code below runs only for an existing
                    // file.
                    ExitToNagios(UNKNOWN, "UNKNOWN: File not found (" + path + ")");
                }

                ProcessStartInfo psi = new ProcessStartInfo(path, cmdArgs);

                // Shell execution must be off for output redirection, and no window or error
                // dialog may block an unattended run.
                psi.UseShellExecute = false;
                psi.ErrorDialog = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;

                var pro = Process.Start(psi);
                var sOut = pro.StandardOutput;

                // Starting output stream reader
                cmdRes = sOut.ReadToEnd();
                // ReadToEnd above blocks until the tool closes its standard output; if that never
                // happens, only the timeout timer ends the run.
                sOut.Close();
            }
            catch (Exception e)
            {
                if (debug)
                {
                    Console.WriteLine(e.StackTrace);
                }

                ExitToNagios(UNKNOWN, "UNKNOWN: Error calling arcconf " + e.Message);
                // The assignment keeps cmdRes definitely assigned for the compiler, which cannot
                // see that ExitToNagios never returns.
                cmdRes = null;
            }

            return cmdRes;
        }


        /// <summary>
        /// Prints the Nagios result string and exits with the specified return code.
        /// </summary>
        /// <param name="returnCode">Nagios return code.</param>
        /// <param name="message">Status message to print.</param>
        public static int ExitToNagios(int returnCode, string message)
        {
            // Stops the timer first so it cannot fire during shutdown and print a second result.
            timer.Enabled = false;
            if (returnCode == OK)
            {
                Console.WriteLine("RAID OK: " + message + Constants.vbCrLf);
            }
            else if (returnCode == WARNING)
            {
                Console.WriteLine("RAID WARNING: " + message + Constants.vbCrLf);
            }
            else if (returnCode == CRITICAL)
            {
                Console.WriteLine("RAID CRITICAL: " + message + Constants.vbCrLf);
            }
            else if (returnCode == UNKNOWN)
            {
                // UNKNOWN messages carry no prefix, and a null message, as passed by the help
                // pages, prints only line breaks.
                Console.WriteLine(message + Constants.vbCrLf);
            }

            // Ends the process with the code as its exit status; the return below is never
            // reached.
            System.Environment.Exit(returnCode);
            return default;
        }

        // Timeout handler. The timer has elapsed. Exit with UNKNOWN
        /// <summary>
        /// Timer callback. Exits with "UNKNOWN" when the timeout elapses.
        /// </summary>
        /// <param name="sender">Timer sender.</param>
        /// <param name="e">Timer event arguments.</param>
        public static void pluginTimedout(object sender, EventArgs e)
        {
            // Runs on a timer thread, so the process may end while Main is still waiting for the
            // tool's output.
            ExitToNagios(UNKNOWN, "UNKNOWN: Plugin terminated. Timeout achieve (" + timeout + " sec)");
        }


        // Console helper functions

        /// <summary>
        /// Prints the plugin help page and exits.
        /// </summary>
        public static void PrintHelp()
        {
            Console.WriteLine();
            Console.WriteLine("check_arcconf - " + VERSION);
            Console.WriteLine("Copyright (C) 2010-" + DateTime.Now.Year + " " + AUTHOR);
            Console.WriteLine("Report Bugs to:" + EMAIL);
            Console.WriteLine();
            Console.WriteLine("check_arcconf plugin for monitoring. Monitors integrity of a RAID System with arcconf");
            Console.WriteLine();
            Console.WriteLine("Usage:");
            Console.WriteLine("     path     - Full path to arcconf.exe (required)");
            Console.WriteLine("     args     - Arguments for arcconf.exe (default = 'getconfig 1 al')");
            Console.WriteLine("     tempwarn - Warning threshold for Ctrl temperature (default = 70)");
            Console.WriteLine("     tempcrit - Critical threshold for Ctrl temperature (default = 80)");
            Console.WriteLine("     timeout  - Seconds before the plugin times out (default = 15)");
            Console.WriteLine("     perfdata - Print performance data");
            Console.WriteLine("     version  - Plugin version");
            Console.WriteLine("     help     - Show this text");
            Console.WriteLine("     debug    - Print details. NOT for use in production");
            // Help, usage and version all exit with UNKNOWN after printing, so no check runs.
            ExitToNagios(UNKNOWN, null);
        }

        /// <summary>
        /// Prints the plugin usage and exits.
        /// </summary>
        public static void PrintUsage()
        {
            Console.WriteLine();
            Console.WriteLine("check_arcconf path=<Path to arcconf.exe>" + Constants.vbCrLf);
            Console.WriteLine("Copyright (C) 2010-" + DateTime.Now.Year + " " + AUTHOR);
            Console.WriteLine("Report Bugs to:" + EMAIL);
            ExitToNagios(UNKNOWN, null);
        }


        /// <summary>
        /// Prints the plugin version and exits.
        /// </summary>
        public static void PrintVersion()
        {
            Console.WriteLine();
            Console.WriteLine("check_arcconf - " + VERSION);
            Console.WriteLine("Copyright (C) 2010-" + DateTime.Now.Year + " " + AUTHOR);
            Console.WriteLine("Report Bugs to:" + EMAIL);
            ExitToNagios(UNKNOWN, null);
        }
    }
}
