/*
 * Program-wide state: the open forms that follow a change of language, and the debug log.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        /// <summary>Writes the message and its category as one line to the console.</summary>
        public static void Debug(string message, string category)
        {
            Console.WriteLine($"[{category}] {message}");
        }
    }
}
