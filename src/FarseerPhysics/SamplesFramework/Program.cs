/*
 * Starts the game: it loads the config file, applies the command-line options to the global video
 * settings, and runs the game. If an exception escapes the game, it writes a crash log under logs,
 * asks the player what they were doing, and offers to email the report. Usage shows the accepted
 * options in a message box and ends the process, so any unknown argument stops startup before the
 * game runs.
 */
using System;

using Runers;
using Runers.Utilities;
using System.IO;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net;
using Microsoft.VisualBasic;

using UberLibrary;
using Runers.ScreenSystem;
namespace FarseerPhysics.SamplesFramework
{
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // Loaded before the arguments are read, so any setting an argument changes is applied
            // after the config.
            uber_Misc.loadConfig("Content/config.ini");

            // The game is disposed when Run returns or after the crash handling below finishes.
            using (var game = new FarseerPhysicsGame())
            {
                // Arguments apply in order and later ones overwrite earlier ones. For example,
                // "800x450 1280x720 -f -w" ends at 1280x720 in windowed mode. The first
                // unrecognised argument calls Usage, which exits the process.
                for (int i = 0; i < args.Length; ++i)
                {
                    if (args[i] == "800x450")
                        Globals.video_resolution = OptionsMenuScreen.Resolutions.r800x450;
                    else
                        if (args[i] == "1152x648")
                            Globals.video_resolution = OptionsMenuScreen.Resolutions.r1152x648;
                        else
                            if (args[i] == "1280x720")
                                Globals.video_resolution = OptionsMenuScreen.Resolutions.r1280x720;
                            else
                                if (args[i] == "1600x900")
                                    Globals.video_resolution = OptionsMenuScreen.Resolutions.r1600x900;
                                else
                                    if (args[i] == "1920x1080")
                                        Globals.video_resolution = OptionsMenuScreen.Resolutions.r1920x1080;
                                    else
                                        if (args[i] == "-f")
                                            Globals.video_fullscreen = true;
                                        else
                                            if (args[i] == "-w")
                                                Globals.video_fullscreen = false;
                                            else
                                                Usage();
                }

                try
                {
                    // Run blocks until the game closes. Any exception thrown out of it lands in
                    // the crash handler.
                    game.Run();
                }
                catch (Exception e)
                {
                    // Records crash information
                    DateTime dt = DateTime.Now.ToUniversalTime();
                    // The name comes from UTC ticks turned into whole seconds since year one, with
                    // the fraction truncated. For example, 10,000,000 ticks is 1 second, which
                    // gives "rcore_1.err".
                    string file = "rcore_" + (long)new TimeSpan(dt.Ticks).TotalSeconds + ".err";
                    try
                    {
                        // Open a stream and write in the stuff...
                        Directory.CreateDirectory("logs");
                        // CreateNew throws if a log with this name already exists, such as after
                        // two crashes in the same second. The outer catch absorbs that and skips
                        // the prompt and the email.
                        FileStream stream = File.Open("logs/" + file, FileMode.CreateNew);
                        TextWriter writer = new StreamWriter(stream);
                        // Shows the cursor so the player can use the dialogs that follow.
                        game.IsMouseVisible = true;
                        // Blocks until the player answers. The answer goes into both the log and
                        // the email.
                        String Ans = Microsoft.VisualBasic.Interaction.InputBox("Runers has crashed.\n\nPlease describe what you were doing when this crash occurred.", "Runers Crash Form", "", -1, -1);
                        writer.WriteLine("Process:");
                        writer.WriteLine(e.Source);
                        writer.WriteLine();
                        writer.WriteLine("Version:");
                        writer.WriteLine("0.0.2.0");
                        writer.WriteLine();
                        writer.WriteLine("Time:");
                        writer.WriteLine("{0} at {1}", dt.ToLongDateString(), dt.ToShortTimeString());
                        writer.WriteLine();
                        writer.WriteLine("User Profile:");
                        writer.WriteLine(Globals.game_filename);
                        writer.WriteLine();
                        writer.WriteLine("User Message:");
                        writer.WriteLine(Ans);
                        writer.WriteLine();
                        writer.WriteLine("Stack Trace:");
                        writer.WriteLine(e.Message);
                        writer.WriteLine(e.StackTrace);
                        writer.WriteLine();
                        writer.WriteLine("Target Site:");
                        writer.WriteLine(e.TargetSite);
                        // Writes the buffered text to disk before the email step, because the
                        // writer is never closed. The log survives even if sending fails.
                        writer.Flush();
                        // OK sends the report and Cancel skips it. The local log is written either
                        // way.
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Would you like to automatically send this crash report to Northwind Studio?", "Email Dialog", System.Windows.Forms.MessageBoxButtons.OKCancel);
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            MailAddress from = new MailAddress("crash-reports@reports.example", "Runers Game");
                            MailAddress to = new MailAddress("crash-reports@reports.example", "Runers Game");
                            // Sends through the host on port 587 with SSL, using explicit
                            // credentials instead of the default ones.
                            SmtpClient smtpClient = new SmtpClient()
                            {
                                Host = "smtp.reports.example",
                                Port = 587,
                                EnableSsl = true,
                                DeliveryMethod = SmtpDeliveryMethod.Network,
                                UseDefaultCredentials = false,
                                Credentials = new NetworkCredential(from.Address, "<SMTP_PASSWORD>")
                            };
                            // The body repeats the log fields except the user profile. The using
                            // block disposes the message after sending.
                            using (MailMessage message = new MailMessage(from, to)
                            {
                                Subject = "Runers Error Crash " + String.Format("{0} at {1}", dt.ToLongDateString(), dt.ToShortTimeString()),
                                Body = "Process: " + e.Source + "\n\n" + "Version: " + "0.0.2.0" + "\n\n" + "User Message: " + Ans + "\n\n" + e.Message + "\n" + e.StackTrace + "\n\n" + "Target Site: " + e.TargetSite + "\n\n",
                            })
                            {
                                // Sends synchronously. A network or authentication failure is
                                // absorbed by the catch below, after the log has already been
                                // saved.
                                smtpClient.Send(message);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Something failed, immediately give up on creating a log file.
                        // It could be anything, IOExceptions, UnauthorizedAccessException,
                        // ArgumentException, NotSupportedException, PathTooLongException,
                        // SecurityException, DirectoryNotFoundException,
                        // or otherwise. This is the EXACT reason for blanket catches!
                    }
                    // Runs whether or not logging succeeded. The exception is not rethrown, so
                    // Main returns normally once the game is disposed.
                    Console.Write(e.StackTrace);
                }
            }
        }
        /// <summary>
        /// Called from the argument loop for any unrecognised value. It never returns to its
        /// caller.
        /// </summary>
        private static void Usage()
        {
            string message =
            @"Runers [-f | -w] [<resolution>]

-f                - fullscreen mode
-w                - windowed mode
<resolution>      - sets the resolution. possible values:
                           800x450
                           1152x648
                           1280x720
                           1600x900
                           1920x1080";

            // Modal, so the process waits here until the player closes the box.
            Interaction.MsgBox(message, MsgBoxStyle.Information, "Runers Usage");
            // Exit code 0 ends the process at once, so the game never runs and nothing after the
            // argument loop executes.
            Environment.Exit(0);

        }
    }
}
