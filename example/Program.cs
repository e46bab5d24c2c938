// Does the AutoMate host's part for the Text plug-in.
//   list                     prints the plug-in's catalogue
//   [--version M.m.r] < aml  reads one step's AML a line and prints its sentence and saved AML
using System;
using System.Collections.Generic;
using AutoMate.Plugins.Text.Example;

void Print(IEnumerable<string> lines)
{
    foreach (string l in lines)
    {
        Console.WriteLine(l);
    }
}

if (args.Length > 0 && args[0] == "list")
{
    Print(Host.Catalogue());
    return;
}

int[] version = new int[3];
int at = Array.IndexOf(args, "--version");
if (at >= 0 && at + 1 < args.Length)
{
    string[] parts = args[at + 1].Split('.');
    for (int i = 0; i < parts.Length && i < version.Length; i++)
    {
        version[i] = int.Parse(parts[i]);
    }
}

string line;
while ((line = Console.ReadLine()) != null)
{
    if (!string.IsNullOrWhiteSpace(line))
    {
        Print(Host.Run(line, version[0], version[1], version[2]));
    }
}
