using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	// Builds a screen with these saved values, steps through the lines and returns what was printed.
	static string Run(int level, string prefs, params string[] lines)
	{
		File.WriteAllText("PlayerPrefs.txt", prefs);
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Scene(level);
		foreach (var line in lines) Program.Step(line);
		return output.ToString();
	}

	[Fact]
	public void PlayButtonReleasedLoadsTheGame()
	{
		Assert.Contains("Application.LoadLevel 1", Run(0, "", "240 400 Began", "240 400 Ended"));
	}
}
