/*
 * Turns console commands into calls on one shared Phone instance and reports the outcome.
 * readInput picks a handler from the first word. A single word starts an interactive variant: it
 * prompts for each value, builds an argument array shaped like the typed command and passes it to
 * the same handler that takes arguments. Handlers check the argument count, and some strip quotes
 * and drop empty entries. They then call Phone and print a success message only when it returns
 * true, because Phone hands its exceptions to Interaction.dealWithException itself. getCommands
 * splits a raw line into such an argument array, keeping quoted text together.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

namespace solriBex
{
    class InputReader
    {
        /// <summary>
        /// One Phone shared by all handlers, so a token stored by a login command stays on this
        /// instance for later commands.
        /// </summary>
        Phone phone;

        public InputReader()
        {
            this.phone = new Phone();
            
        }

        /// <summary>
        /// Dispatches on args[0], so args needs at least one element. Exactly one element selects
        /// the prompting variants; any other count selects handlers that read their values from
        /// args. Some words exist in only one branch: call, conf, flush, logon and passwd need
        /// arguments, and setup takes none, so a bare "call" is reported as invalid.
        /// </summary>
        public void readInput(string[] args)
        {
            // Single builtin functions first
            if (args.Length == 1)
            {
                switch (args[0])
                {
                    // An empty command, which getCommands returns for a blank line, does nothing.
                    case "":
                        {
                            break;
                        }

                    case "/?":
                    case "?":
                    case "help":
                        {
                            showHelp();
                            break;
                        }

                    case "log":
                    case "login":
                        {
                            loginWithNoParameters();
                            break;
                        }

                    case "password":
                    case "changepassword":
                    case "updatepassword":
                    case "updatepass":
                    case "pass":
                        {
                            changePasswordNoParameters();
                            break;
                        }

                    case "account":
                    case "create":
                    case "createaccount":
                        {
                            createAccountNoParameters();
                            break;
                        }

                    case "sms":
                    case "text":
                        {
                            smsWithNoParameters();
                            break;
                        }

                    case "insms":
                    case "inbound":
                    case "in":
                    case "inboundsms":
                        {
                            inboundSMSNoParameters();
                            break;
                        }

                    // setup reruns the configuration wizard on demand, outside the startup check
                    // in Program.
                    case "setup":
                        {
                            SetupWizzard.web21cSetupWizzard();
                            break;
                        }

                    default:
                        {
                           invalidCommand();
                            break;
                        }
                }
            }
            else
            {
                switch (args[0])
                {
                    case "call":
                        {
                            voiceCall(args);
                            break;
                        }

                    case "conf":
                    case "conference":
                        {
                            conferenceCall(args);
                            break;
                        }

                    case "sms":
                    case "text":
                        {
                            sendSMS(args);
                            break;
                        }

                    case "insms":
                    case "inbound":
                    case "in":
                    case "inboundsms":
                        {
                            inboundSMS(args);
                            break;
                        }

                    case "flush":
                        {
                            flushInboundSMS(args);
                            break;
                        }
                    

                    case "log":
                    case "login":
                    case "logon":
                        {
                            login(args);
                            break;
                        }

                    case "password":
                    case "changepassword":
                    case "updatepassword":
                    case "updatepass":
                    case "pass":
                    case "passwd":
                        {
                            changePassword(args);
                            break;
                        }

                    case "account":
                    case "create":
                    case "createaccount":
                        {
                            createAccount(args);
                            break;
                        }

                    default:
                        {
                           invalidCommand();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Accepts a user id alone, then prompts for the password, or a user id and password
        /// together; any other count is invalid. On failure nothing more is printed here, since
        /// Phone.login has already reported the exception and returned false.
        /// </summary>
        private void login(string[] args)
        {
            bool result;
            if (args.Length == 2)
            {
                Interaction.output(Resources.prompt_user_for_password);
                String pass = Console.ReadLine();
                result = this.phone.login(args[1], pass);
            }
            else if (args.Length == 3)
            {
                Interaction.output(Resources.say_logging_in);
                result = this.phone.login(args[1], args[2]);
            }
            else
            {
                result = false;
                invalidCommand();
            }

            if (result)
            {
                Interaction.output(Resources.say_logon_has_been_successful);
            }

        }

        /// <summary>
        /// Builds a three-element array so login takes its path with the password already supplied.
        /// </summary>
        private void loginWithNoParameters()
        {
            Interaction.output(Resources.prompt_user_for_userid);
            String uid = Console.ReadLine();

            Interaction.output(Resources.prompt_user_for_password);
            String pass = Console.ReadLine();

            string[] vals = { "login", uid, pass };
            login(vals);
        }

        /// <summary>
        /// Expects exactly the command word and an account name, which Phone passes to the manager
        /// as an email.
        /// </summary>
        private void createAccount(string[] args)
        {
            if (args.Length == 2)
            {
                bool result = this.phone.createAccount(args[1]);
                if (result)
                {
                    Interaction.output(Resources.email_sent_with_password);
                }
            }
            else
            {
                invalidCommand();
            }
        }

        private void createAccountNoParameters()
        {
            Interaction.output(Resources.prompt_for_desired_wla_account_name);
            String accountid = Console.ReadLine();
            string[] vals = { "createAccount", accountid };
            createAccount(vals);
        }

        /// <summary>
        /// Needs exactly four entries: command, user id, current password and new password.
        /// </summary>
        private void changePassword(string[] args)
        {
            if (args.Length == 4)
            {
                bool result = this.phone.changePassword(args[1], args[2], args[3]);
                if (result)
                {
                    Interaction.output(Resources.password_changed_ok);
                }
            }
            else
            {
                invalidCommand();
            }
        }

        /// <summary>
        /// Asks for the new password twice and returns before contacting the service if the two
        /// differ, so a mistyped password never reaches changePassword.
        /// </summary>
        private void changePasswordNoParameters()
        {
            Interaction.output(Resources.prompt_user_for_userid);
            String uid = Console.ReadLine();

            Interaction.output(Resources.prompt_user_for_password);
            String pass = Console.ReadLine();

            Interaction.output(Resources.prompt_user_new_password);
            String newpass = Console.ReadLine();
            Interaction.output(Resources.prompt_user_retype_new_password);
            String newpassagain = Console.ReadLine();

            if (newpass != newpassagain)
            {
                Interaction.output(Resources.passwords_do_not_match);
                return;
            }

            string[] vals = { "password", uid, pass, newpass };
            changePassword(vals);
        }

        /// <summary>
        /// Takes exactly one keyword. Phone.readInboundSMS also returns an empty collection after
        /// an error, so the no-messages line can follow a failure that Phone has already reported.
        /// </summary>
        private void inboundSMS(string[] args)
        {
            if(args.Length == 2)
            {
                  System.Collections.ObjectModel.Collection<SYRIVO.Sdk.Messaging.InboundCapability.Message> smsInboundMessages = this.phone.readInboundSMS(args[1]);
                  if (smsInboundMessages.Count == 0)
                  {
                     Interaction.output(Resources.no_sms_messages_on_server);
                  }
                  foreach (SYRIVO.Sdk.Messaging.InboundCapability.Message msg in smsInboundMessages)
                  {
                      Interaction.output(msg.SenderUri);
                      Interaction.output(msg.MessageText);
                      Interaction.output(msg.MessageId);
                      Interaction.output(msg.MessageText);
                  }
            }
            else
            {
                invalidCommand();
            }
        }

       /// <summary>
       /// An empty keyword still yields two entries, so inboundSMS accepts it and Phone then
       /// fetches messages without a keyword filter.
       /// </summary>
       private void inboundSMSNoParameters()
       {
          Interaction.output(Resources.prompt_for_inbound_sms_keyword);
          String keyword = Interaction.input();
          string[] vals = {"inbound", keyword};
          inboundSMS(vals);
       }

        /// <summary>
        /// Takes exactly one keyword; Phone clears every message it fetches for that keyword.
        /// </summary>
        private void flushInboundSMS(string[] args)
        {
            if(args.Length == 2)
            {
                 bool result = this.phone.flushInboundSMSs(args[1]);
                 if (result)
                {
                    Interaction.output(Resources.inbound_sms_flushed_ok);
                } 
            }
            else
            {
                invalidCommand();
            }
        }
        
        /// <summary>
        /// verifyArgs runs first so quoted or empty entries do not count: call "0123" "" 0456
        /// becomes {call, 0123, 0456} and passes the three-entry check. A false result from Phone,
        /// such as for an invalid number, prints nothing here.
        /// </summary>
        private void voiceCall(string[] args)
        {
            args = verifyArgs(args);
           
            if (args.Length == 3)
            {
                Interaction.output(Resources.say_starting_call);
                bool result = this.phone.voiceCall(args[1], args[2]);

                if (result)
                {
                    Interaction.output(Resources.say_phone_call_started_ok);
                }
            }
            else
            {
                invalidCommand();
            }
        }

        /// <summary>
        /// Every argument after the command is a participant number, and a single number alone is
        /// rejected. The starting message is printed before any number is checked.
        /// </summary>
        private void conferenceCall(string[] args)
        {
            args = verifyArgs(args);
            if (args.Length == 2)
            {
                invalidCommand();
                return;
            }

            Interaction.output(Resources.say_starting_conference_call);

            System.Collections.ObjectModel.Collection<string> phones =
                new System.Collections.ObjectModel.Collection<string>();

            for(int i = 1; i < args.Length; i++)
            {
                if (i != 0)
                {
                    // isValidTelNumber takes the array element by ref and may rewrite it, for
                    // example by adding a tel: prefix, so the normalized form is what gets added.
                    // Invalid numbers are reported and skipped, and the conference still goes
                    // ahead with the rest.
                    if (this.phone.isValidTelNumber(ref args[i]))
                     {
                        phones.Add(args[i]);
                    }
                    else
                    {
                      Interaction.output(args[i] + " " +  Resources.invalid_phone_number_format);
                    }
                }
            }

            bool result = this.phone.conferenceCall(phones);
            
            if (result)
            {
                Interaction.output(Resources.say_conf_call_started_ok);
            }
        }

        private void sendSMS(string[] args)
        {
            // an empty number or message would leave the sender in its place
            if (((args.Length == 4) || (args.Length == 3))
                && !string.IsNullOrEmpty(removeQuotes(args[1])) && !string.IsNullOrEmpty(removeQuotes(args[2])))
            {
                // verifyArgs drops an empty sender, so a four-entry command with a blank sender
                // falls to three entries and gets the default sender name below.
                args = verifyArgs(args);
                Interaction.output(Resources.sending_sms_message);

                if (args.Length == 3)
                {
                    args = new string[] { args[0], args[1], args[2], Resources.default_sms_sender_name_if_non_provided };
                }

                // A false result covers both an invalid destination and an exception Phone has
                // already reported, and either case prints the general error.
                bool result = this.phone.sendTextMessage(args[1], args[2], args[3]);
                if (result)
                {
                    Interaction.output(Resources.sms_sent_ok);
                }
                else
                {
                    Interaction.output(Resources.sms_general_error);
                }
            }
            else
            {
                invalidCommand();
            }
        }

        /// <summary>
        /// Collects all three values, even an empty sender, and relies on sendSMS to put the
        /// default sender in its place.
        /// </summary>
        private void smsWithNoParameters()
        {
            Interaction.output(Resources.prompt_for_destination_number);
            String destination = Interaction.input();

            Interaction.output(Resources.prompt_for_sms_message_content);
            String message = Interaction.input();

            Interaction.output(Resources.prompt_for_sender_name);
            String sender = Interaction.input();

            string[] vals = { "sms", destination, message, sender };

            sendSMS(vals);
        }
        private static void showHelp()
        {
            Interaction.output(Resources.display_help);
        }

        private static void invalidCommand()
        {
            Interaction.output(Resources.command_syntax_incorrect);
            Interaction.output(Resources.suggest_help_syntax);
        }

        /// <summary>
        /// Strips one pair of double quotes only when the text both starts and ends with one: "hi"
        /// becomes hi, while "hi stays unchanged. Null and empty text are returned as given.
        /// </summary>
        private string removeQuotes(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                if (text.StartsWith("\"") && text.EndsWith("\""))
                {
                    text = text.Substring(1, text.Length - 2);
                }
            }
            return text;
        }

        /// <summary>
        /// Removes surrounding quotes from each entry and deletes entries left null or empty. After
        /// a removal, i steps back so the element that shifted into that slot is checked too.
        /// Example: {sms, "", 0123} becomes {sms, 0123}.
        /// </summary>
        private string[] verifyArgs(string[] args)
        {
            List<string> original = new List<string>(args);
            for (int i = 0; i < original.Count; i++)
            {
                original[i] = removeQuotes(original[i]);
                if(string.IsNullOrEmpty(original[i]))
                {
                    original.RemoveAt(i);
                    i--;
                }
            }
            return original.ToArray();
        }

        /// <summary>
        /// Splits a line into words, treating text between double quotes as one word without the
        /// quotes: sms 0123 "hello there" gives {sms, 0123, hello there}. A null or whitespace-only
        /// line gives a single empty entry, so readInput receives one element and takes its
        /// empty-command case.
        /// </summary>
        public string[] getCommands(string command)
        {
            if (string.IsNullOrWhiteSpace(command))
            {
                return new string[] { "" };
            }

            // ExplicitCapture keeps only the named param group. The lazy .+? ends a quoted word at
            // the next quote, and leading whitespace before either alternative is consumed but not
            // captured.
            Regex r = new Regex("((\\s*(\"(?<param>.+?)\"|(?<param>\\S+))))",
              RegexOptions.ExplicitCapture);
            MatchCollection mc = r.Matches(command);
            string[] parameters = new string[mc.Count];
            for (int i = 0; i < mc.Count; i++)
            {
                parameters[i] = mc[i].Groups["param"].Value;
            }
            return parameters;
        }

    }
}
