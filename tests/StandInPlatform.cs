using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solriBex.Tests
{
    /// <summary>
    /// Starts the stand-in platform of stubs/ on localhost:18021 (the development environment) and keeps
    /// what it prints: the MAIL, SMS, CALL, INVITE, FLOW and INBOX lines tell what it holds.
    /// </summary>
    public sealed class StandInPlatform : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        static StandInPlatform()
        {
            // Mono's System.Web swaps in a configuration system that reads the config of the entry program. A test host has
            // none, so the SDK would not see the test's App.config: let System.Web do its swap once, then swap the test's back.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            // This must be read before System.Web is touched below, because reading HttpRuntime
            // makes System.Web replace this field.
            object own = system.GetValue(null);
            // Reading the property sets off System.Web's one-time swap. KeepAlive only gives the
            // read a use.
            GC.KeepAlive(System.Web.HttpRuntime.AppDomainAppVirtualPath);
            system.SetValue(null, own);
        }

        public StandInPlatform() : this(new string[0])
        {
        }

        /// <summary>Starts the stand-in with options of its command line, e.g. --daily-limit 2.</summary>
        public static StandInPlatform Start(params string[] options)
        {
            return new StandInPlatform(options);
        }

        private StandInPlatform(string[] options)
        {
            var start = new ProcessStartInfo("mono", Path.Combine(Repository.Root, "stubs", "bin", "Debug", "net48", "PlatformStandIn.exe") + " " + string.Join(" ", options))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            process = Process.Start(start);
            // This handler runs on another thread while tests read Lines, so both sides lock the
            // list. Null Data marks the end of the stream.
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            WaitFor("listening on ");
        }

        public string[] Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        /// <summary>The newest line that starts with the text, waiting for it a while.</summary>
        public string WaitFor(string start)
        {
            // 300 tries 100 ms apart give about 30 seconds.
            for (int i = 0; i < 300; i++)
            {
                // The newest match wins, so a second MAIL line for the same user replaces the
                // first.
                string line = Lines.LastOrDefault(l => l.StartsWith(start, StringComparison.Ordinal));
                if (line != null)
                {
                    return line;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("the stand-in did not print " + start + ": " + string.Join("\n", Lines));
        }

        /// <summary>A phone sends an SMS to the platform; returns the id that the inbox gives it.</summary>
        public string PhoneSends(string from, string to, string text)
        {
            using (var client = new WebClient())
            {
                var form = new System.Collections.Specialized.NameValueCollection { { "from", from }, { "to", to }, { "text", text } };
                return System.Text.Encoding.UTF8.GetString(client.UploadValues("http://localhost:18021/phone/sms", form));
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            // Waits for the exit even after Kill, so the process is gone before it is disposed.
            process.WaitForExit();
            process.Dispose();
        }
    }
}
