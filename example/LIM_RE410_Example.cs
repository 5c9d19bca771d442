/*
 * A short console example of LIM_RE410_Functions. Given arguments, the first is a language name
 * handed to Set_Language_Selected and each further one is a key to look up. It prints the
 * language in force, then each key with its text. With no arguments it prints only the language.
 */
using System;
using LIM_RE410_NSP;

namespace LIM_RE410_Example
{
    /// <summary>
    /// Creates the class as a caller does; the WPF helpers are not called.
    /// </summary>
    public static class LIM_RE410_Example
    {
        /// <summary>
        /// Sets the language given first, then prints the language in force and each further key
        /// with its text.
        /// </summary>
        public static void Main(string[] args)
        {
            LIM_RE410_Functions Functions = new LIM_RE410_Functions();

            if (args.Length > 0)
            {
                Functions.Set_Language_Selected(args[0]);
            }

            Console.WriteLine("Language: " + Functions.Language_Selected);

            for (int i = 1; i < args.Length; i++)
            {
                Console.WriteLine(args[i] + " = " + Functions.Get_Translation_Phrase(args[i]));
            }
        }
    }
}
