/*
 * Example: applies each "add TEXT" or "remove TEXT" in order to the most-recently-used list under
 * HKEY_CURRENT_USER\KEY, then prints the list, newest first, and the Windows release.
 */
using System;
using Avatar;

namespace Example
    {
    public static class Program
        {
        public static int Main(string[] args)
            {
            const string usage = "usage: Example.exe KEY [add TEXT | remove TEXT]...";
            if (args.Length == 0 || args.Length % 2 == 0)
                {
                Console.WriteLine(usage);
                return 1;
                }

            string key = args[0];
            for (int i = 1; i < args.Length; i += 2)
                {
                if (args[i] == "add")
                    MRUList.Add(key, args[i + 1]);
                else if (args[i] == "remove")
                    MRUList.Remove(key, args[i + 1]);
                else
                    {
                    Console.WriteLine(usage);
                    return 1;
                    }
                }

            foreach (string text in MRUList.FetchList(key))
                Console.WriteLine(text);
            Console.WriteLine(OperatingSystemHelper.GetOperatingSystem());
            return 0;
            }
        }
    }
