/*
 * Gives each test its own copy of solriBex.exe in a fresh temp folder, with a config built from
 * the repository's src/App.config. The constructor writes default settings, lets the caller's
 * settings override them and saves the result; Set and Setting later edit or read that same file
 * between runs. Run writes lines to standard input only after an optional callback, then closes
 * input and returns standard output followed by standard error. Repository finds the checkout root
 * by walking up from the test binaries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace solriBex.Tests
{
    /// <summary>
    /// Runs the built solriBex.exe under Mono as a user would: a copy of it in a folder of its own,
    /// a config of the test's own beside it, typed lines on standard input and the output read back.
    /// </summary>
    public class SolribexProcess
    {
        public string Folder { get; }

        public string ConfigFile => Path.Combine(Folder, "solriBex.exe.config");

        public SolribexProcess(IDictionary<string, string> settings = null)
        {
            // The "N" format gives 32 hex digits, so no two instances share a folder; nothing here
            // deletes the folder.
            Folder = Path.Combine(Path.GetTempPath(), "solribex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "solriBex.exe");
            // The copy lets the program read the solriBex.exe.config beside it in Folder rather
            // than one in the build output.
            File.Copy(exe, Path.Combine(Folder, "solriBex.exe"));

            var config = new XmlDocument();
            config.Load(Path.Combine(Repository.Root, "src", "App.config"));
            // setupFinished defaults to true, so the wizard runs only when a test overrides it;
            // logErr keeps the error log inside the test's folder.
            var all = new Dictionary<string, string> { { "setupFinished", "true" }, { "logErr", Path.Combine(Folder, "err.log") } };
            // With null settings only the defaults are applied; a caller's entry with the same key
            // replaces a default.
            foreach (var setting in settings ?? new Dictionary<string, string>())
            {
                all[setting.Key] = setting.Value;
            }
            foreach (var setting in all)
            {
                // Each key must already exist as an add element in App.config. Otherwise
                // SelectSingleNode returns null and the cast result throws a
                // NullReferenceException at SetAttribute.
                var node = (XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + setting.Key + "']");
                node.SetAttribute("value", setting.Value);
            }
            config.Save(ConfigFile);
        }

        /// <summary>The settings that point the program at the stand-in platform with its certificates.</summary>
        public static Dictionary<string, string> Development(string certFile = "client.pfx")
        {
            // The certificate paths are absolute, resolved through Repository.Cert, so the program
            // finds them from its temp folder.
            return new Dictionary<string, string>
            {
                { "Web21c_Environment", "development" },
                { "certFile", Repository.Cert(certFile) },
                { "certPassword", "standin" },
                { "serverCertFile", Repository.Cert("server.cer") },
            };
        }

        /// <summary>
        /// The file is loaded and saved on each call, so the change takes effect at the next Run;
        /// the same existing-key rule as the constructor applies.
        /// </summary>
        public void Set(string key, string value)
        {
            var config = new XmlDocument();
            config.Load(ConfigFile);
            ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
            config.Save(ConfigFile);
        }

        /// <summary>
        /// The file is read fresh each time, so the result reflects what the program itself saved,
        /// such as the wizard's answers.
        /// </summary>
        public string Setting(string key)
        {
            var config = new XmlDocument();
            config.Load(ConfigFile);
            return ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).GetAttribute("value");
        }

        /// <summary>Types the lines, then returns what the program printed.</summary>
        public string Type(params string[] lines)
        {
            // With no callback, all lines are written at once and input is then closed.
            return Run("mono", "solriBex.exe", lines);
        }

        public string Run(string fileName, string arguments, string[] lines, Action<Process> whileRunning = null)
        {
            var start = new ProcessStartInfo(fileName, arguments)
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(start))
            {
                // Both streams are read asynchronously before anything is written, so a program
                // that fills one pipe cannot block while the test waits on the other or on exit.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEndAsync();
                // The callback runs while standard input is still open and before the lines are
                // written; an exception it throws escapes, and the using block disposes the
                // process.
                whileRunning?.Invoke(process);
                foreach (var line in lines)
                {
                    process.StandardInput.WriteLine(line);
                }
                // Closing input gives the program end-of-file, so one still reading after the last
                // line sees the end instead of waiting.
                process.StandardInput.Close();
                // 120000 ms is two minutes; after a kill the output stream ends, so output.Result
                // can complete and go into the exception message.
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    throw new TimeoutException("solriBex did not exit: " + output.Result);
                }
                // Standard error is appended after standard output, not interleaved, so Contains
                // assertions see text from both.
                return output.Result + error.Result;
            }
        }
    }

    public static class Repository
    {
        public static string Root
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                // The walk stops at the first folder that holds both stubs and src. The first step
                // only strips BaseDirectory's trailing separator. If no ancestor matches,
                // GetDirectoryName reaches null and Path.Combine throws ArgumentNullException.
                while (!Directory.Exists(Path.Combine(folder, "stubs")) || !Directory.Exists(Path.Combine(folder, "src")))
                {
                    folder = Path.GetDirectoryName(folder);
                }
                return folder;
            }
        }

        public static string Cert(string name)
        {
            // The file's existence is not checked; the path is only built.
            return Path.Combine(Root, "stubs", "certs", name);
        }
    }
}
