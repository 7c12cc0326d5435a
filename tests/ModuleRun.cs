using System;
using System.IO;
using Example;

// Traces and caught exceptions go to the console, which each test reads in turn.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The module under the example host, with what it prints since the last Run.</summary>
    public sealed class ModuleRun
    {
        private readonly StringWriter printed = new StringWriter();
        private readonly ModuleHost host;

        public ModuleRun()
        {
            Console.SetOut(printed);
            host = new ModuleHost(printed);
        }

        public string[] Run(params string[] lines)
        {
            printed.GetStringBuilder().Clear();
            foreach (string line in lines)
                host.Handle(line);
            return printed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
