// Starts the game in the stand-in host and plays it from the commands on standard input.
using System;

var host = new Host(Console.Out);
for (string line; (line = Console.ReadLine()) != null;) host.Do(line);
