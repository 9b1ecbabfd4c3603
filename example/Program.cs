// Starts at the main menu, then takes each command-line word as a click on the current scene.
using System;

var engine = new Engine();
engine.Load(1);
Console.WriteLine(engine.Report());
foreach (var button in args) {
	Console.WriteLine("> " + button);
	engine.Click(button);
	Console.WriteLine(engine.Report());
}
