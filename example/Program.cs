using System;

// Reads one command a line from standard input; Host does the rest.
Host host = new Host(Console.Out);
string line;
while ((line = Console.ReadLine()) != null)
{
    host.Run(line);
}
