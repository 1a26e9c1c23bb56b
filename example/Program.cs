// The example host: it stands where the engine would load the game. It starts the game, then reads
// one line of input a tap (see Host.Run) and prints what it is asked to show. The game's progress is
// kept in the PlayerPrefs file named by the first argument, PlayerPrefs.json by default.
using System;
using UnityEngine;

Engine.prefsPath = args.Length > 0 ? args[0] : "PlayerPrefs.json";
Host.Start();
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
	if (line.Trim().Length > 0)
	{
		string shown;
		try
		{
			shown = Host.Run(line);
		}
		catch (MissingMemberException e)
		{
			shown = e.Message;
		}
		if (shown != null)
		{
			Console.WriteLine(shown);
		}
	}
}
Host.Run("quit");
