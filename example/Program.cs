// The start: dotnet run --project example -- <Scene>, then one command a line (see README.md).
using System;

var host = new Host(Console.Out);
string line = "load " + (args.Length > 0 ? args[0] : "MenuPage");
do
{
    try
    {
        host.Do(line);
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
}
while ((line = Console.ReadLine()) != null);
