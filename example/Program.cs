// The example: plays scripts of src/ the way the engine would, as ../shared/engine.md sets out:
// dotnet run --project example -- SCRIPT[+SCRIPT...] [STEP ...]
using System;
using System.Linq;
using UnityEngine;

if (args.Length == 0)
{
	Console.Error.WriteLine("usage: dotnet run --project example -- SCRIPT[+SCRIPT...] [STEP ...]");
	return 2;
}
try
{
	Scene scene = Scene.Build(args[0], args.Skip(1));
	Host.Printed += Console.WriteLine;
	scene.Start();
	foreach (string step in args.Skip(1))
	{
		object result = scene.Step(step);
		if (result != null)
			Console.WriteLine($"{Time.time:F2} {step} returned {result}");
	}
	Console.WriteLine($"game time {Time.time:F2} s, fader alpha {scene.Fader.alpha:F2}");
	foreach (GameObject gameObject in scene.Objects.Values)
		Console.WriteLine($"{gameObject.name} at {gameObject.transform.position}, rotation {gameObject.transform.rotation}{(Host.Objects.Contains(gameObject) ? "" : ", destroyed")}");
	return 0;
}
catch (ArgumentException e)
{
	Console.Error.WriteLine(e.Message);
	return 1;
}
