using System;
using System.IO;
using Xunit;

// The engine stand-in is one world per process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays typed lines through the host, as a player would, and keeps what it prints.</summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected Play()
	{
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Host.Run(line);
	}

	protected static string Show(string name) => Host.Show(name);

	protected string[] Printed => printed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
}
