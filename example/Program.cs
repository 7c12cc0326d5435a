// Loads the module as the control processor would, then sets its inputs from standard input,
// one line at a time, and prints each update of its outputs.
using System;

var host = new Example.ModuleHost(Console.Out);
string line;
while ((line = Console.ReadLine()) != null)
    host.Handle(line);
