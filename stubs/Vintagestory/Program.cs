// Stand-in for the game's executable, which this machine lacks: it prints the arguments it was
// started with, one a line, creates the folder that --DataPath= names, writes the same lines to
// launch-args.txt there, and exits.
using System;
using System.IO;

namespace Vintagestory
{
    class Program
    {
        static void Main(string[] args)
        {
            string dataPath = null;
            foreach (string arg in args)
            {
                Console.WriteLine(arg);
                if (arg.StartsWith("--DataPath="))
                {
                    dataPath = arg.Substring("--DataPath=".Length);
                }
            }
            if (dataPath != null)
            {
                Directory.CreateDirectory(dataPath);
                File.WriteAllLines(Path.Combine(dataPath, "launch-args.txt"), args);
            }
        }
    }
}
