using System;

/// <summary>
/// The start: loads the menu, then reads one command a line from standard input until its end or
/// until the game quits, printing what each command changed on screen.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host host = new Host();
		Console.Write(host.Changes());
		string line;
		while (!host.Ended && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Console.Write(host.Run(line));
		}
	}
}
