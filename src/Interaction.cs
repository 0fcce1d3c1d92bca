/*
 * Wraps console input and output for the program and turns known exception messages into
 * friendlier explanations. The input and output variants differ only in whether a blank line is
 * written before the text.
 */
using System;

namespace solriBex
{
    static class Interaction
    {
        public static void dealWithException(Exception ex)
        {
            // Matching is by substring of the exception message, so the first matching check wins
            // if both texts appear, and any other exception is shown with its raw message.
            if (ex.Message.Contains(Resources.text_identify_exception_max_number_of_daily_requests))
            {
                output(Resources.exception_explanation_max_number_of_daily_requests);
            }
            else if (ex.Message.Contains(Resources.text_identify_exception_cert_expired))
            {
                output(Resources.exception_explanation_cert_expired);
            }
            else
            {
                output(ex.Message);
            }
        }

        public static void output(string sentence)
        {
            Console.WriteLine("");
            Console.WriteLine(sentence);
        }
        
        public static void outputNoSpace(string sentence)
        {
            Console.WriteLine(sentence);
        }
        
        public static string input()
        {
            outputNoSpace("");
            return Console.ReadLine();
        }

        public static string inputNoSpace()
        {
           return Console.ReadLine();
        }

    }
}
