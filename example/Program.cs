using System;

/// <summary>
/// Starts the game as the engine would, then reads one command a line from standard input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var shell = new Shell(GameScene.Build(args.Length > 0 ? args[0] : "save"));
        Console.WriteLine("Game started. Commands:\n" + Shell.Help);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string output = shell.Execute(line);
            if (output.Length > 0) Console.WriteLine(output);
            if (line.Trim() == "quit") break;
        }
    }
}
