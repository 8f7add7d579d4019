using System;

/// <summary>The start: loads scene 0, then reads one command a line until quit or the end of input.</summary>
static class Program
{
    static void Main()
    {
        GamePlayer.Start(Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt");
        Console.WriteLine("commands: tap NAME | drag NAME X Y | rub NAME X Y N | wait S | show NAME | prefs | quit");
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!GamePlayer.Run(line)) break;
    }
}
