using System;
using System.IO;

/// <summary>
/// Starts the game: builds the scene, then reads commands from a file named on the command line or
/// from stdin, one a line, and prints what the screen shows after each.
/// </summary>
public static class Program {
	public static int Main(string[] args) {
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Host host = new Host();
		Console.Write(host.Status());
		string line;
		while ((line = input.ReadLine()) != null) {
			try {
				string o = host.Run(line);
				if (o.Length > 0) Console.Write("> " + line + "\n" + o);
			} catch (Host.Refused e) {
				Console.WriteLine("> " + line + "\n  " + e.Message);
			}
		}
		return 0;
	}
}
