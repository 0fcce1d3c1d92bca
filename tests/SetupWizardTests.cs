using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace solriBex.Tests
{
    /// <summary>The setup wizard, answered on the console; its file dialogs get their paths typed by xdotool.</summary>
    public class SetupWizardTests
    {
        /// <summary>
        /// Only setupFinished is overridden; every other setting comes from the App.config copy,
        /// plus the logErr path that the constructor adds.
        /// </summary>
        static SolribexProcess NotSetUp() => new SolribexProcess(new Dictionary<string, string> { { "setupFinished", "false" } });

        [Fact]
        public void NewUserSetsUpAndNextStartSkipsTheWizard()
        {
            var solribex = NotSetUp();
            string pfx = Repository.Cert("client.pfx"), cer = Repository.Cert("server.cer");

            // Run writes "standin" and "exit" only after the callback returns, so they come after
            // both dialogs; the certPassword assertion below shows that "standin" is taken as the
            // password.
            string output = solribex.Run("mono", "solriBex.exe", new[] { "standin", "exit" }, process =>
            {
                // Standard input is buffered, so these answers can be written before the wizard
                // asks for them; they must stay in the wizard's question order.
                Answer(process, "", "y", "s", "y");
                // The first dialog's window id is kept so that the second Choose skips it, since a
                // closed dialog can stay on the X server.
                string dialog = Choose(process, pfx);
                Answer(process, "y");
                Choose(process, cer, dialog);
            });

            Assert.Contains("Setup is complete.", output);
            Assert.Equal("sandbox", solribex.Setting("Web21c_Environment"));
            Assert.Equal(pfx, solribex.Setting("certFile"));
            Assert.Equal(cer, solribex.Setting("serverCertFile"));
            Assert.Equal("standin", solribex.Setting("certPassword"));
            Assert.Equal("true", solribex.Setting("setupFinished"));
            solribex.Set("Web21c_Environment", "development");
            using (var platform = new StandInPlatform())
            {
                string next = solribex.Type("sms +447700900061 \"set up\"", "exit");

                Assert.DoesNotContain("Welcome to the solriBex setup", next);
                Assert.Contains("The SMS message has been sent.", next);
                // WaitFor returns the newest line starting with "SMS ", so this checks the
                // recipient and text of the message just sent.
                Assert.EndsWith(" to=tel:+447700900061 text=set up", platform.WaitFor("SMS "));
            }
        }

        /// <summary>
        /// The second answer set is a single string with newlines, so WriteLine sends it as three
        /// lines: y, s and n.
        /// </summary>
        [Theory]
        [InlineData("maybe", "That is not one of the offered answers.")]
        [InlineData("y\ns\nn", "A Java Runtime Environment (JRE) is needed")]
        public void UnfinishedSetupWritesNothingAndGoesOnToThePrompt(string answers, string message)
        {
            var solribex = NotSetUp();
            // The config is read before the run, so the final comparison proves the program wrote
            // nothing to it.
            string config = File.ReadAllText(solribex.ConfigFile);

            // As in the first test, the empty line answers the wizard's opening prompt before the
            // answers under test.
            string output = solribex.Type("", answers, "help", "exit");

            Assert.Contains(message, output);
            Assert.Contains("Setup has not finished.", output);
            Assert.Contains("solriBex commands:", output);
            Assert.Equal(config, File.ReadAllText(solribex.ConfigFile));
        }

        static void Answer(Process process, params string[] lines)
        {
            foreach (var line in lines) process.StandardInput.WriteLine(line);
            // The flush matters because Choose then blocks until a dialog appears; unflushed
            // answers would never reach the wizard.
            process.StandardInput.Flush();
        }

        /// <summary>
        /// Types the path into the file dialog that is not the window <paramref name="before"/> (a dialog that has closed
        /// stays on the X server till the program next draws) and returns the dialog's window.
        /// </summary>
        static string Choose(Process solribex, string path, string before = "none")
        {
            // The shell polls every 0.2 s for a visible top-level window titled exactly "Open"
            // whose id is not `before`, and the default "none" excludes nothing. It then focuses
            // that window, types the path, presses Return and echoes the id. timeout ends it all
            // after 30 s with a nonzero exit code.
            var xdotool = Process.Start(new ProcessStartInfo("timeout", "30 sh -c \"until w=$(xdotool search --onlyvisible --maxdepth 1"
                + " --name '^Open$' | grep -vx " + before + "); do sleep 0.2; done; xdotool windowfocus --sync $w"
                + " && xdotool type --delay 10 '" + path + "' && xdotool key Return && echo $w\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            string window = xdotool.StandardOutput.ReadToEnd().Trim();
            xdotool.WaitForExit();
            // A nonzero code means the timeout or an xdotool step failed; the program is killed so
            // that Run is not left waiting, and the exception passes out through Run's callback.
            if (xdotool.ExitCode != 0)
            {
                solribex.Kill();
                throw new TimeoutException("No file dialog took " + path);
            }
            return window;
        }
    }
}
