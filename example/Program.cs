using System;
using System.IO;

/// <summary>
/// dotnet run --project example [FILE]: builds the level and runs it, reading commands from FILE
/// or from standard input.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		Commands game = new Commands(Console.Out);
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null) {
			game.Run(line);
		}
	}
}
