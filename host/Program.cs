using System;
using System.IO;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Does Unity's part for the game's scripts: loads the "Intro" scene, then reads one command a line and
	/// prints what it shows. Usage: dotnet run --project host -- [--prefs FILE] [--lang English|Korean]
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--prefs") PlayerPrefs.UseFile(args[i + 1]);
				else if (args[i] == "--lang") Application.systemLanguage = Enum.Parse<SystemLanguage>(args[i + 1]);
				else
				{
					Console.Error.WriteLine("usage: Host [--prefs FILE] [--lang English|Korean]");
					return 2;
				}
			}
			Scenes.Register();
			Engine.LoadScene("Intro");
			string line;
			while (!Engine.Quitting && (line = Console.In.ReadLine()) != null)
			{
				string output = Commands.Execute(line);
				if (output.Length > 0) Console.WriteLine(output);
			}
			Engine.Quit();
			return 0;
		}
	}
}
