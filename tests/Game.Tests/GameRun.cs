using System.Diagnostics;

namespace Game.Tests;

// Runs the built start as a child process in a fresh working folder (its own PlayerPrefs.txt),
// types the commands on its standard input and returns what it printed.
public sealed class GameRun : IDisposable
{
	public readonly string Folder = Directory.CreateTempSubdirectory("frog").FullName;

	public GameRun(string prefs = null)
	{
		if (prefs != null)
			File.WriteAllText(Path.Combine(Folder, "PlayerPrefs.txt"), prefs);
	}

	// What each command printed, the start-up first: its screen or board lines, the status line
	// (time, state, score, hearts, frog, sounds) and the stand-ins' lines.
	public string[] Play(params string[] commands)
	{
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Game.dll"))
		{
			WorkingDirectory = Folder,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using var process = Process.Start(start);
		var read = process.StandardOutput.ReadToEndAsync();
		foreach (var command in commands)
			process.StandardInput.WriteLine(command);
		process.StandardInput.Close();
		var steps = new List<string>();
		bool statusSeen = true;
		foreach (var line in read.Result.Split('\n', StringSplitOptions.RemoveEmptyEntries))
		{
			if (statusSeen && (line.StartsWith("  ") || line.StartsWith("t=")))
			{
				steps.Add("");
				statusSeen = false;
			}
			steps[^1] += line + "\n";
			statusSeen |= line.StartsWith("t=");
		}
		process.WaitForExit();
		return steps.ToArray();
	}

	public void Dispose() => Directory.Delete(Folder, true);
}
