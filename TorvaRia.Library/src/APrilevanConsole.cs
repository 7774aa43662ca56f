/*
 * Text command console for reading and writing named variables through a device data store and its
 * symbol table. SetDdbRef stores both references statically and must be called before any command
 * that touches the device. ShowStartupText loads optional name synonyms and prints help. It can
 * then run an input loop that repeats the last command on a blank line, kills the process on quit
 * or exit, and resets pending device traffic after any error. DispatchCommand checks a trimmed
 * line in a fixed order: keywords, numeric write, string write, cached read, edit, a command file
 * of that name, and finally a device read. Synonyms replace only the part of a name before its
 * first '['.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;

namespace TorvaRia
{
    public class APrilevanConsole
    {
        #region Instance Data

        static private ADdb sDdb;
        static private ASymbolTable sSymbolTable;

        #endregion

        #region Class Models - Local Utilities

        /// <summary>
        /// Regex.Match searches anywhere, so requiring Index 0 anchors the pattern at the start of
        /// the text. On success groups[0] is the whole match and the captures follow. For example,
        /// "3 m.map1.afr_setpoint" gives groups[1] "3" and groups[2] "m.map1.afr_setpoint".
        /// </summary>
        static private bool IsMatch(string contents, string pattern, out string[] groups)
        {
            var matches = Regex.Match(contents, pattern);
            var success = (matches.Success && (0 == matches.Index));
            if (success)
            {
                groups = new string[matches.Groups.Count];
                for (int i = 0; i < groups.Length; ++i)
                {
                    groups[i] = matches.Groups[i].Value;
                }
            }
            else
            {
                groups = new string[0];
            }
            return success;
        }

        /// <summary>
        /// Example: with synonym fa for m.map1.fa, "fa[3][15]" becomes "m.map1.fa[3][15]". A name
        /// without a synonym comes back unchanged, indices included.
        /// </summary>
        static private string GetSect(string id)
        {
            var elements = id.Split(new char[] { '[' }, 2);
            var baseName = elements[0];
            var indices = (2 == elements.Length) ? "[" + elements[1] : "";
            if (fSynonyms.ContainsKey(baseName))
            {
                return fSynonyms[baseName] + indices;
            }
            else
            {
                return id;
            }
        }

        /// <summary>
        /// Keyed by synonym, valued by the original section name; filled only by
        /// ParseSymbolTableSynonyms.
        /// </summary>
        static private Dictionary<string, string> fSynonyms = new Dictionary<string, string>();

        /// <summary>
        /// Each non-blank line holds "originalname synonym", with runs of spaces or tabs treated as
        /// one separator and extra columns ignored. A repeated synonym is reported and skipped, so
        /// the first definition wins. A one-field line throws, which ends parsing but keeps the
        /// lines already added.
        /// </summary>
        static private void ParseSymbolTableSynonyms()
        {
            if (AUserFile.Exists("SymbolTableSynonyms.txt"))
            {
                try
                {
                    foreach (var rawline in AUserFile.ReadAllLines("SymbolTableSynonyms.txt"))
                    {
                        var line = rawline.Trim();
                        if ("" != line)
                        {
                            line = Regex.Replace(line, "[ \t]+", "\t"); // => convert any internal whitespace to tabs
                            var elements = line.Split('\t');
                            if (elements.Length < 2)
                            {
                                throw new Exception("Expected synonym definition as: \"originalname newname\".  Instead, found \"" + line + "\".");
                            }
                            var originalName = elements[0];
                            var synonym = elements[1];
                            if (fSynonyms.ContainsKey(synonym))
                            {
                                Console.WriteLine(string.Format("ERROR -- duplicate synonym definition for {0}.", synonym));
                            }
                            else
                            {
                                Console.WriteLine(string.Format("Defining synonym {0} to mean {1}.", synonym, originalName));
                                fSynonyms.Add(synonym, originalName);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(string.Format("Note: Failed to read optional synonym table file ({0}).", e.Message));
                }
            }
        }

        /// <summary>
        /// Runs prefix + ".txt" as a batch when it exists. Each non-blank line goes back through
        /// DispatchCommand, and an exception from any line stops the remaining ones. Returns false
        /// when there is no such file, so the caller can try other interpretations.
        /// </summary>
        static private bool IsExistingCmdFile(string prefix)
        {
            string batchFileName = prefix + ".txt";
            if (AUserFile.Exists(batchFileName))
            {
                Console.WriteLine("Executing command file: {0}", batchFileName);
                foreach (string cmd in AUserFile.ReadAllLines(batchFileName))
                {
                    if ("" != cmd.Trim())
                    {
                        Console.WriteLine("   batch >" + cmd.Trim());
                        DispatchCommand(cmd);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Class Methods - Public

        static public void DispatchCommand(string nextCmd)
        {
            nextCmd = nextCmd.Trim();
            // The offline warning is printed before every command, including blank ones.
            if (AComPort.OfflineMode)
            {
                Console.WriteLine("WARNING: Operating in offline mode.");
            }
            if ("" == nextCmd)
            {
                // do nothing
            }
            else if ("list" == nextCmd)
            {
                foreach (string key in sSymbolTable.GetAllSections())
                {
                    Console.WriteLine(key);
                }
            }
            else if ("editsettings" == nextCmd)
            {
                Process.Start("explorer.exe", AUserFile.GetBasePath());
            }
            else if ("_test1" == nextCmd)
            {
                RunTest1();
            }
            else if ("debug on" == nextCmd)
            {
                AComPort.DebugMode = true;
                Console.WriteLine("Debug mode is now on.");
            }
            else if ("debug off" == nextCmd)
            {
                AComPort.DebugMode = false;
                Console.WriteLine("Debug mode is now off.");
            }
            else if (IsMatch(nextCmd, "([\\-0-9,]+) *([^0-9].*)", out string[] groups)) // Comma-sep ints followed by a symbolic location
            {
                var values = groups[1].Split(',');
                var location = groups[2];
                var bytes = new byte[values.Length];
                for (int i = 0; i < bytes.Length; ++i)
                {
                    bytes[i] = (byte)int.Parse(values[i].Trim());
                }
                sDdb.WriteToDevice(bytes, GetSect(location));
            }
            else if (IsMatch(nextCmd, "\"([^\"]+)\" *([^0-9].*)", out groups)) // Quoted string followed by a symbolic location
            {
                var text = groups[1];
                var location = groups[2];
                sDdb.WriteToDevice(text, GetSect(location));
            }
            else if (IsMatch(nextCmd, " *([^0-9][^ ]*) +\"\" *", out groups))
            {
                string location = groups[1];
                sDdb.ReadFromCache(location, out string result);
                Console.WriteLine("{0}: \"{1}\"", location, result);
            }
            else if (nextCmd.StartsWith("edit "))
            {
                Console.WriteLine("Editing file: " + nextCmd + ".txt");
                // The file name is resolved the same way as command files, so "edit whatever"
                // opens the batch that typing "whatever" runs.
                Process.Start("notepad.exe", AUserFile.GetFullPath(nextCmd.Remove(0, "edit ".Length) + ".txt"));
            }
            else
            {
                if ( ! IsExistingCmdFile(nextCmd))
                {
                    // Anything else is a variable name: it is read from the device into the cache
                    // and then printed from the cache, showing both names when a synonym was used.
                    string typedName = nextCmd;
                    string section = GetSect(typedName);
                    sDdb.ReadFromDevice(section);
                    sDdb.ReadFromCache(section, out string result);
                    if (section != typedName)
                    {
                        Console.WriteLine("{0} / {1}: {2}", typedName, section, result);
                    }
                    else
                    {
                        Console.WriteLine("{0}: {1}", section, result);
                    }
                }
            }
        }

        static public void ShowStartupText(bool runInputLoop)
        {
            // Synonyms are parsed each time this is called, before the help text.
            ParseSymbolTableSynonyms();

            Console.WriteLine(" -------------------------------------------------------------------------");
            Console.WriteLine("  Lantelin Performance Z-Fi Utility " + AAppInfo.Version);
            Console.WriteLine("  Created by Example Software, Inc.");
            Console.WriteLine();
            Console.WriteLine("  Sample commands (<ENTER> alone to repeat last):");
            Console.WriteLine();
            Console.WriteLine("  s.g<ENTER>                       -> reads a numeric variable");
            Console.WriteLine("  3 m.map1.afr_setpoint<ENTER>     -> writes a numeric variable");
            Console.WriteLine("  m.map1.map_name<ENTER>           -> reads a string variable");
            Console.WriteLine("  \"My Map\" m.map1.map_name<ENTER>  -> writes a string variable");
            Console.WriteLine("  m.map1.fa[3][15]<ENTER>          -> reads from an array element");
            Console.WriteLine("  3 m.map1.fa[3][15]<ENTER>        -> writes to an array element");
            Console.WriteLine();
            Console.WriteLine("  list<ENTER>                      -> lists valid variable names");
            Console.WriteLine();
            Console.WriteLine("  edit whatever<ENTER>             -> edit batch file named \"whatever\"");
            Console.WriteLine("  editsettings<ENTER>              -> view settings files");
            Console.WriteLine();
            Console.WriteLine("  debug on<ENTER>                  -> turn on protocol debug mode");
            Console.WriteLine("  debug off<ENTER>                 -> turn off protocol debug mode");
            Console.WriteLine();
            Console.WriteLine("  quit<ENTER>                      -> quits program (synonym=exit)");
            Console.WriteLine(" ------------------------------------------------------------------------");
            Console.WriteLine();

            if (runInputLoop)
            {
                string savedPrevCmd = "";
                while (true)
                {
                    Console.Write("\nZ-Fi>");
                    string nextCmd = Console.ReadLine().Trim();
                    // A blank line reruns the previous command; since savedPrevCmd is updated
                    // every time, repeated blank lines keep repeating it.
                    if ("" == nextCmd && "" != savedPrevCmd)
                    {
                        nextCmd = savedPrevCmd;
                        Console.WriteLine("\nZ-Fi>" + nextCmd);
                    }
                    savedPrevCmd = nextCmd;
                    try
                    {
                        if ("quit" == nextCmd || "exit" == nextCmd)
                        {
                            // Kill ends the process immediately, so the break below is never
                            // reached.
                            Process.GetCurrentProcess().Kill(); // Because we could be in HTTP/TCP-IP listener mode at the moment, besides hiding vs. window close
                            break;
                        }
                        DispatchCommand(nextCmd);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Error: " + e.Message);
                        // After any failed command, outstanding device reads and writes are
                        // discarded so the next command starts fresh.
                        sDdb.ResetPendingReadsAndWrites();
                    }
                }
            }
        }

        /// <summary>
        /// Prints byte conversions of -25 (231 both ways) and then opens COM3 at 9600 baud, 8 data
        /// bits, no parity and one stop bit. It sends byte 3, waits 90 ms and reads up to 10 bytes
        /// with a 500 ms timeout. It prints all 10 buffer slots, so unfilled ones show 0.
        /// </summary>
        static private void RunTest1()
        {
            Console.WriteLine("{0}", 255);
            var signedByte = -25;
            Console.WriteLine("{0}", (int)(byte)signedByte);
            Console.WriteLine("{0}",
                256 + signedByte);

            var port = new SerialPort("COM3", 9600, Parity.None, 8, StopBits.One);
            port.Handshake = Handshake.None;
            port.Open();
            try
            {
                port.ReadTimeout = 500;
                port.Write("\x03");
                Thread.Sleep(90);
                var bytes = new byte[10];
                port.Read(bytes, 0, bytes.Length);
                foreach (var b in bytes)
                {
                    Console.Write(b.ToString() + " ");
                }
            }
            finally
            {
                port.Close();
            }
        }


        /// <summary>
        /// Must run before commands that use the device or the list command, since both static
        /// references start null.
        /// </summary>
        static public void SetDdbRef(ADdb ddbRef)
        {
            sDdb = ddbRef;
            sSymbolTable = sDdb.SymbolTable;
        }

        #endregion
    }
}
