using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// The scripts share static state, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays commands through the host, as `dotnet run --project example` does, starting from the
// game's static state of a fresh run.
public static class Game {
	public const string ToLevel1 = "click NextButton; click CareerMode; click Level1; click NextB; ";
	static StringWriter writer;
	static string[] output;

	public static void Play (string commands) {
		typeof (ConstantsClass).TypeInitializer.Invoke (null, null);
		Console.SetOut (writer = new StringWriter ());
		Host.Run (new StringReader (commands.Replace ("; ", "\n")));
		output = writer.ToString ().Split ('\n');
	}

	// More commands in the same run.
	public static void Then (string commands) {
		foreach (string line in commands.Split ("; "))
			Host.Do (line);
		output = writer.ToString ().Split ('\n');
	}

	public static int Count (string line) => output.Count (l => l == line);

	public static int CountStarting (string start) => output.Count (l => l.StartsWith (start));

	// The scenes loaded, in order.
	public static string[] Scenes () => output.Where (l => l.StartsWith ("scene ") && !l.Contains (" timeScale ")).ToArray ();

	// Each line must stand in the report of the last `show`.
	public static void Shown (params string[] lines) {
		ShownIn (output.Count (l => l.Contains (" timeScale ")) - 1, lines);
	}

	// Each line must stand in the report of `show` number `report`, counted from 0.
	public static void ShownIn (int report, params string[] lines) {
		var starts = Enumerable.Range (0, output.Length).Where (i => output [i].Contains (" timeScale ")).Append (output.Length).ToArray ();
		var shown = output.Skip (starts [report]).Take (starts [report + 1] - starts [report]);
		foreach (string line in lines)
			Assert.Contains (line, shown);
	}
}
