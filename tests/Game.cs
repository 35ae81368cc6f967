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
	static string[] output;

	public static void Play (string commands) {
		typeof (ConstantsClass).TypeInitializer.Invoke (null, null);
		var writer = new StringWriter ();
		Console.SetOut (writer);
		Host.Run (new StringReader (commands.Replace ("; ", "\n")));
		output = writer.ToString ().Split ('\n');
	}

	public static int Count (string line) => output.Count (l => l == line);

	public static int CountStarting (string start) => output.Count (l => l.StartsWith (start));

	// The scenes loaded, in order.
	public static string[] Scenes () => output.Where (l => l.StartsWith ("scene ") && !l.Contains (" timeScale ")).ToArray ();

	// Each line must stand in the report of the last `show`.
	public static void Shown (params string[] lines) {
		var report = output.Skip (Array.FindLastIndex (output, l => l.Contains (" timeScale ")));
		foreach (string line in lines)
			Assert.Contains (line, report);
	}
}
