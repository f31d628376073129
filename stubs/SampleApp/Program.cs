// Sample application that the stand-in application server serves: each entry point prints its
// arguments back with their count.
using System;
using Perigon.Reflection;

namespace SampleApp
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Report("Main", args);
        }

        [EntryPointFor(StartMode.Console)]
        public static void ConsoleMain(string[] args)
        {
            Report("console entry point", args);
        }

        [EntryPointFor(StartMode.Service)]
        public static void ServiceMain(string[] args)
        {
            Report("service entry point", args);
        }

        static void Report(string entry, string[] args)
        {
            Console.WriteLine("SampleApp {0}: {1} argument(s): {2}", entry, args.Length, string.Join(" ", args));
        }
    }
}
