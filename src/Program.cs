/*
 * Console entry point. It runs the setup wizard unless the configuration marks setup as finished,
 * then executes any command-line arguments as one command. It then reads lines, splits them with
 * getCommands and dispatches them until exit, quit or the end of input, and finally prints an exit
 * message.
 */
using System;
using System.Windows.Forms;
using System.Configuration;

namespace solriBex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            InputReader reader = new InputReader();
            if (!hasSetupFinishedSuccessfully())
            {
                SetupWizzard.web21cSetupWizzard();
            }

            // Command-line arguments run once, and the interactive loop still follows.
            if (args.Length > 0)
            {
                reader.readInput(args);
            }

            while (true)
            {
                string input = Interaction.input();
                string[] commands = reader.getCommands(input);
                // the end of the input ends the program as exit does
                if (input == null || (commands.Length > 0 &&
                    (commands[0].Equals("exit") || commands[0].Equals("quit"))))
                {
                    break;
                }
                reader.readInput(commands);
            }
           

            
            Interaction.output(Resources.exit_application_message);
        }

        /// <summary>
        /// True only when the setupFinished app setting equals "true", ignoring case.
        /// </summary>
        private static bool hasSetupFinishedSuccessfully()
        {
            Configuration confFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if(confFile.AppSettings.Settings["setupFinished"].Value.ToLower() == "true")
            {
                return true;
            }
            return false;
        }
    }
}
