using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the example as a player would: a fresh start from the menu, typed lines in, printed lines out, with
// its saved prefs in a file of its own.
public class Player {
	public readonly string prefs = Path.GetTempFileName ();
	public string output;
	// The lines of each show, in order.
	public string[][] Shows;

	public Player (params string[] saved) {
		File.WriteAllLines (prefs, saved);
	}

	public Player Play (string input) {
		var start = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "example.dll")) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		start.Environment["PLAYERPREFS_PATH"] = prefs;
		using var game = Process.Start (start);
		game.StandardInput.Write (input.Replace (';', '\n') + "\n");
		game.StandardInput.Close ();
		output = game.StandardOutput.ReadToEnd ();
		game.WaitForExit ();
		Shows = ("\n" + output).Split ("\nscene ").Skip (1).Select (s => ("scene " + s).Split ('\n')).ToArray ();
		return this;
	}

	public string Saved => File.ReadAllText (prefs);

	public string Line (int show, string name) => Shows[show].FirstOrDefault (l => l == name || l.StartsWith (name + " "));

	// Asserts which objects the show lists as active, and which it does not.
	public Player Seen (int show, string shown, string hidden = "") {
		foreach (var name in shown.Split (' ', StringSplitOptions.RemoveEmptyEntries))
			Assert.True (Line (show, name) != null, name + " is not shown in show " + show);
		foreach (var name in hidden.Split (' ', StringSplitOptions.RemoveEmptyEntries))
			Assert.True (Line (show, name) == null, name + " is shown in show " + show);
		return this;
	}

	public int Count (string line) => output.Split ('\n').Count (l => l == line);
}
