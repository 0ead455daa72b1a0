using System;
using System.Linq;
using UnityEngine;
using static Level;

// Walks the player through the level a frame at a time, pressing the buttons that the UI shows, and
// prints the level whenever a script changes it.
Build();
string last = null;
for (float z = 0; z <= 40; z += 0.5f)
{
	WalkTo(z);
	var state = $"animators on {Animators.Count(a => a.enabled)}, buy canvas {Buy.Canvas.enabled}, plane {Plane.GetComponent<MeshRenderer>().enabled} at {Plane.transform.position}, " +
		$"walls {Walls.Obj1.GetComponent<BoxCollider>().enabled}, doors {Doors.obj1.GetComponent<MeshRenderer>().enabled}, message {Message.MasegeCanvas.enabled}, timeScale {Time.timeScale}, bullets {Bullets().Length}";
	if (state != last)
		Console.WriteLine($"player at z {z}: {last = state}");
	if (z == 8)
		Buy.Buy();
	if (Message.MasegeCanvas.enabled)
		Message.ExitMassage();
}
foreach (var bullet in Bullets())
	Console.WriteLine($"bullet at {bullet.transform.position} heading {bullet.transform.TransformDirection(Vector3.forward)}");
