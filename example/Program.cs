// The start: builds the fight and plays the commands read from standard input, one a line,
// printing each with the status line after it.
using System;

Fight fight = new Fight(1);
Console.WriteLine(fight.Status());
string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.Trim().Length > 0)
    {
        Console.WriteLine("> " + line);
        Console.WriteLine(fight.Play(line));
    }
}
