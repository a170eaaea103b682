using System.Diagnostics;
using System.Globalization;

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
		using var process = Process.Start(Start());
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

	ProcessStartInfo Start() => new("dotnet", Path.Combine(AppContext.BaseDirectory, "Game.dll"))
	{
		WorkingDirectory = Folder,
		RedirectStandardInput = true,
		RedirectStandardOutput = true,
	};

	Process live;

	// Typed one at a time: what each command printed up to its status line. The stand-ins' lines
	// of a command come after its status line, so they open the next step.
	public string Send(string command)
	{
		if (live == null)
		{
			live = Process.Start(Start());
			Send(null);
		}
		if (command != null)
			live.StandardInput.WriteLine(command);
		var text = "";
		string line;
		while ((line = live.StandardOutput.ReadLine()) != null)
		{
			text += line + "\n";
			if (line.StartsWith("t="))
				break;
		}
		return text;
	}

	// Where the shown objects of that name (clones included) are: x and z.
	public List<(float X, float Z)> Find(string name) => Send("board").Split('\n')
		.Select(line => line.Trim().Split(' '))
		.Where(part => part[0] == name || part[0] == name + "(Clone)")
		.Select(part => (float.Parse(part[1], CultureInfo.InvariantCulture), float.Parse(part[3], CultureInfo.InvariantCulture))).ToList();

	// Taps each shown object of that name in turn, a second a hop; returns the last status.
	public string TapAll(string name)
	{
		var status = "INGAME";
		for (var found = Find(name); found.Count > 0 && status.Contains("INGAME"); found = Find(name))
			status = Tap(found[0]);
		return status;
	}

	public string Tap((float X, float Z) at)
	{
		Send($"tap {at.X} {at.Z}");
		return Send("wait 1");
	}

	public void Dispose()
	{
		if (live != null)
		{
			live.Kill();
			live.Dispose();
		}
		Directory.Delete(Folder, true);
	}
}
