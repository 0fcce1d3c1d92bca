/*
 * Runs an interactive console setup that collects an environment, a client certificate path, a
 * server certificate path and a password, then writes them to the executable's appSettings.
 * runWizzard calls the steps in a fixed order. Each step fills one shared Config passed by ref and
 * returns false to abort the whole run, so nothing is saved unless every step succeeds. The
 * environment must be chosen first because later prompts, file filters and download sources depend
 * on it, and the pfx path must be set before the download step derives its target folder from it.
 */
using System;
using System.Configuration;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
   
namespace solriBex
{
    static class SetupWizzard
    {
        public static void web21cSetupWizzard()
        {
            // The welcome text is followed by an input call whose result is discarded, so this
            // only waits for Enter before the steps begin.
            Interaction.output(Resources.setup_welcome_message);
            Interaction.input();

            bool wizzardResult = runWizzard();
            if (wizzardResult == true)
            {
                Interaction.output(Resources.say_setup_completed_ok);
            }
            else
            {
                Interaction.output(Resources.say_setup_not_finished);
            }
            
        }

        private static bool runWizzard()
        {
            bool wizzardResult = true;
           
            wizzardResult = promptUserForSDKAccount();
            if (wizzardResult == false)
            {
                return false;
            }

            // The Config is created only after the account question passes and is then threaded by
            // ref through every later step.
            Config iSetupConfig = new Config();
            
            wizzardResult = promptUserForEnvironmentType(ref iSetupConfig);
            if (wizzardResult == false)
            {
                return false;
            }

            wizzardResult = promptUserForPfxFile(ref iSetupConfig);
            if (wizzardResult == false)
            {
                return false;
            }

            // This runs even when the user has just created a pfx, because certFile must be filled
            // before the server certificate step can use its folder.
            wizzardResult = selectPfxFile(ref iSetupConfig);
            if (wizzardResult == false)
            {
                return false;
            }

            wizzardResult = promptUserForBTCertFile(ref iSetupConfig);
            if (wizzardResult == false)
            {
                return false;
            }

            // This step cannot fail: any typed text, including an empty line, becomes the stored
            // password.
            wizzardPasswordStep(ref iSetupConfig);
            // This is the only place values reach the configuration file, so an abort at any
            // earlier step leaves the file untouched.
            saveConfigValues(iSetupConfig);

            Interaction.output(Resources.setup_finished_ok);
            return true;
        }
        
        private static bool promptUserForSDKAccount()
        {
            Interaction.output(Resources.prompt_have_sdk_account);
            Interaction.output(Resources.prompt_yes_or_no);
            string strAnswer = Interaction.input();
            // Answers are lowercased, so "Y" or "YES" are accepted, but surrounding spaces are not
            // trimmed, so " y" falls through to the invalid-option branch.
            if (strAnswer.ToLower() == "y" || strAnswer.ToLower() == "yes")
            {
                return true;
            }
            else if (strAnswer.ToLower() == "n" || strAnswer.ToLower() == "no")
            {
                Interaction.output(Resources.say_go_to_sdk_website);
                Interaction.output(Resources.say_need_account_for_cert);
                // The account page is opened with the system's default handler, and false is still
                // returned, so setup stops here.
                Process.Start(Resources.create_sdk_account_url);
                return false;
            }
            else
            {
                Interaction.output(Resources.invalid_option);
                return false;
            }
        }

        private static bool promptUserForEnvironmentType(ref Config sdkConfig)
        {
            Interaction.output(Resources.prompt_for_certificate_type);
            Interaction.outputNoSpace(Resources.choose_certificate_type_by_typing_key);
            string chosenType = Interaction.input();
            // Only these four answers, in any case, set the environment, and the literal strings
            // "sandbox" and "production" are what later steps compare against.
            if (chosenType.ToLower() == "s" || chosenType.ToLower() == "sandbox")
            {
                sdkConfig.Web21c_Environment = "sandbox";
            }
            else if (chosenType.ToLower() == "p" || chosenType.ToLower() == "production")
            {
                sdkConfig.Web21c_Environment = "production";
            }
            else
            {
                Interaction.output(Resources.invalid_option);
                return false;
            }
            return true;
        }

        private static bool promptUserForPfxFile(ref Config sdkConfig)
        {

            Interaction.output(String.Format(Resources.prompt_have_pfx_cert, sdkConfig.Web21c_Environment));

            Interaction.outputNoSpace(Resources.prompt_yes_or_no);
            // Unlike the earlier prompts, only the single letters "y" and "n" are accepted here.
            // "yes" returns false without printing an invalid-option message.
            string strAnswer = Interaction.inputNoSpace();
            if (strAnswer.ToLower() == "n")
            {
                // createPfxCertificate only launches the tool. The Enter wait below gives the user
                // time to create the file before the file picker opens.
                bool wizzardResult = createPfxCertificate(sdkConfig.Web21c_Environment);
                if (wizzardResult == false)
                {
                    return false;
                }

                Interaction.output(Resources.prompt_notify_when_pfx_created);
                Interaction.inputNoSpace();                    
                return true;
            }
            else if (strAnswer.ToLower() == "y")
            {
                return true;
            }

            return false;
        }

        private static bool selectPfxFile(ref Config sdkConfig)
        {
            Interaction.output(Resources.prompt_select_pfx_file);
            string fullPathSelectedForPfxFile = selectFileDialog(Resources.filter_choose_pfx_certificate);
     
            // A cancelled dialog gives null from selectFileDialog, which ends the setup.
            if (String.IsNullOrEmpty(fullPathSelectedForPfxFile))
            {
                return false;
            }
            sdkConfig.certFile = fullPathSelectedForPfxFile;
            return true;
        }

        private static bool createPfxCertificate(string environment)
        {
            // Java counts as installed when the registry key exists. Without it, false is returned
            // and setup aborts after the download hint is shown.
            if (isJavaInstalled())
            {
                Interaction.output(Resources.java_Pfx_tool_instrucitons);
                Interaction.inputNoSpace();
                Process.Start(Resources.java_pfx_tool_uri);
                return true;
            }
            else
            {
                Interaction.output(Resources.notify_need_jre_for_pfx_tool); 
                Interaction.outputNoSpace(Resources.notify_jre_download_uri);
                return false;
            }
        }

        private static bool promptUserForBTCertFile(ref Config solriBexConfig)
        {
            // Any value other than "sandbox" is treated as production, and by this point only
            // those two values can be set.
            if (solriBexConfig.Web21c_Environment == "sandbox")
            {
                Interaction.output(Resources.prompt_have_bt_sandbox_cert);
            }
            else
            {
                 Interaction.output(Resources.prompt_have_bt_production_cert);
            }

            Interaction.outputNoSpace(Resources.prompt_yes_or_no);
            string strAnswer = Interaction.inputNoSpace();
            // "n" downloads the certificate, "y" lets the user browse for one, and anything else
            // is rejected.
            if (strAnswer.ToLower() == "n")
            {
               bool wizzardResult = downloadBTCertFile(ref solriBexConfig);
               if (wizzardResult == false)
               {
                    return false;
               }
                
               return true;
            }
            else if (strAnswer.ToLower() == "y")
            {
               bool wizzardResult = selectBTCertFile(ref solriBexConfig);
               if (wizzardResult == false)
               {
                   return false;
               }
               return true;
            }

            Interaction.output(Resources.invalid_option);
            return false;
        }

        private static bool downloadBTCertFile(ref Config sdkConfig)
        {
            try
            {
                // The download goes next to the pfx file. For example, certFile "C:\certs\me.pfx"
                // gives "C:\certs", the backslash makes "C:\certs\", and the resource file name is
                // prefixed with that folder by Insert(0, ...).
                string pfxDir = Path.GetDirectoryName(sdkConfig.certFile);
                pfxDir += @"\";

                
                WebClient myWebClient = new WebClient();
                if (sdkConfig.Web21c_Environment == "sandbox")
                {
                    string fullPath = Resources.bt_sandbox_cert.Insert(0, pfxDir);
                    Interaction.output(String.Format(Resources.notify_downloading_bt_cert, Resources.bt_sandbox_cert));
                    myWebClient.DownloadFile(Resources.bt_sandbox_cert_uri, fullPath);
                    // serverCertFile is set only after DownloadFile returns. A failed download is
                    // reported through dealWithException and makes the step return false.
                    sdkConfig.serverCertFile = fullPath;
                }
                else
                {
                    string fullPath = Resources.bt_production_cert.Insert(0, pfxDir);
                    Interaction.output(String.Format(Resources.notify_downloading_bt_cert, Resources.bt_production_cert));
                    myWebClient.DownloadFile(Resources.bt_production_cert_uri, fullPath);
                    sdkConfig.serverCertFile = fullPath;
                }

            }
            catch (System.Exception ex)
            {
                Interaction.dealWithException(ex);
                return false;
            }

            return true;

        }

        private static bool selectBTCertFile(ref Config sdkConfig)
        {
            
            string certPathAndFileName;

            // The dialog filter depends on the environment, so the picker offers the matching
            // certificate type.
            if (sdkConfig.Web21c_Environment == "sandbox")
            {
                certPathAndFileName = selectFileDialog(Resources.filter_bt_cert_sandbox);
            }
            else
            {
                certPathAndFileName = selectFileDialog(Resources.filter_bt_cert_production);
            }
            
            if (String.IsNullOrEmpty(certPathAndFileName))
            {
                return false;
            }

            // As with the pfx picker, an empty selection aborts and leaves serverCertFile unset.
            sdkConfig.serverCertFile = certPathAndFileName;
            return true;

        }

        private static void wizzardPasswordStep(ref Config sdkConfig)
        {
            Interaction.output(Resources.prompt_pfx_password);
            Interaction.outputNoSpace(Resources.prompt_pfx_password_comment);
            sdkConfig.certPassword = Interaction.input();
        }

        private static void saveConfigValues(Config sdkConfig)
        {
            // Opens the configuration file of the running executable, not a per-user file.
            Configuration configuration =
             ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            SetupWizzard.configSetValue(configuration, "Web21c_Environment", sdkConfig.Web21c_Environment);
            SetupWizzard.configSetValue(configuration, "certFile", sdkConfig.certFile);
            SetupWizzard.configSetValue(configuration, "serverCertFile", sdkConfig.serverCertFile);
            SetupWizzard.configSetValue(configuration, "certPassword", sdkConfig.certPassword);
            // setupFinished is written as the literal "true" alongside the collected values.
            SetupWizzard.configSetValue(configuration, "setupFinished", "true");
            
            configuration.Save(ConfigurationSaveMode.Modified);
            // Refreshing appSettings makes later ConfigurationManager reads in this same process
            // see the saved values instead of the cached section.
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static void configSetValue(Configuration appConfig, string key, string value)
        {
            // Any existing entry is removed first so that Add creates a single fresh entry for the
            // key.
            if (appConfig.AppSettings.Settings[key] != null)
            { 
                appConfig.AppSettings.Settings.Remove(key);
            }

            appConfig.AppSettings.Settings.Add(key, value);
        }

        private static string selectFileDialog(string dialogFilter)
        {
            var openFileDialog = new System.Windows.Forms.OpenFileDialog();
            try 
            {
                openFileDialog.Filter = dialogFilter;
                // The ShowDialog result is ignored, and cancellation is detected by an empty
                // FileName, which is converted to null for the callers' IsNullOrEmpty checks.
                openFileDialog.ShowDialog();
                if (String.IsNullOrEmpty(openFileDialog.FileName))
                {
                    return null;
                }

                return openFileDialog.FileName;
            }
            finally
            {
                // The dialog is disposed in finally, so it is released whether a path is returned,
                // null is returned, or ShowDialog throws.
                openFileDialog.Dispose();
            }

        }

        private static bool isJavaInstalled()
        {
            // OpenSubKey returns null when the key is absent. An opened key is closed immediately
            // because only its existence matters.
            RegistryKey localKey = Registry.LocalMachine.OpenSubKey(Resources.java_registry_key);
            if (localKey != null)  
            {
                localKey.Close();
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
