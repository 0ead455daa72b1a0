/*
 * Tests each scripted trigger of the example level by rebuilding it, moving the player with WalkTo
 * and checking the state after the stub engine's frames. Level's fields are static, so the
 * constructor's Build, which xUnit runs for every test, clears the scene and restores timeScale
 * before each test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Level;

// Each test runs frames of the example's level.
public class LevelTests
{
	public LevelTests() => Build();

	[Fact]
	public void PlayerEnablesAllEightAnimators()
	{
		WalkTo(4);
		Assert.All(Animators, animator => Assert.True(animator.enabled));
	}

	[Fact]
	public void BuyCanvasWaitsForThePlayerAndBuyOpensTheStorePage()
	{
		WalkTo(0);
		Assert.False(Buy.Canvas.enabled);
		WalkTo(8);
		Assert.True(Buy.Canvas.enabled);
		var output = new StringWriter();
		Console.SetOut(output);
		Buy.Buy();
		Assert.StartsWith("OpenURL https://play.google.com/store/", output.ToString());
	}

	[Fact]
	public void AnyColliderShowsThePlaneAtNewPos()
	{
		WalkTo(0);
		Assert.Equal((new Vector3(0, -10, 12), false), (Plane.transform.position, Plane.GetComponent<MeshRenderer>().enabled));
		// A plain box inside the trigger at z 12 shows that a collider other than the player also
		// raises the plane.
		Box(0, 12);
		WalkTo(0);
		Assert.Equal((new Vector3(0, -1, 12), true), (Plane.transform.position, Plane.GetComponent<MeshRenderer>().enabled));
	}

	[Fact]
	public void WallCollidersAreOffUntilThePlayerEnters()
	{
		var walls = new[] { Walls.Obj1, Walls.Obj2, Walls.Obj3 }.Select(o => o.GetComponent<BoxCollider>());
		WalkTo(0);
		Assert.All(walls, wall => Assert.False(wall.enabled));
		WalkTo(16);
		Assert.All(walls, wall => Assert.True(wall.enabled));
	}

	[Fact]
	public void OnlyThePlayerTurnsTheDoorsOff()
	{
		var parts = new[] { Doors.obj1, Doors.obj2 }.SelectMany(o => new Behaviour[] { o.GetComponent<MeshRenderer>(), o.GetComponent<Collider>() });
		// This box overlaps the door trigger from the first frame, and the doors must still stay
		// on until the player arrives.
		Box(0, 20);
		WalkTo(0);
		Assert.All(parts, part => Assert.True(part.enabled));
		WalkTo(20);
		Assert.All(parts, part => Assert.False(part.enabled));
	}

	[Fact]
	public void TowerTurnsAndFiresOnlyAtThePlayerInRangeAfterTheDelay()
	{
		WalkTo(27, 5);
		WalkTo(36, 3);
		Assert.Empty(Bullets());
		WalkTo(36);
		// The tower stands at x 5 and the player at x 0, so the tower's forward turns toward -x.
		Assert.Equal(-1, Tower.transform.TransformDirection(Vector3.forward).x, 3);
		Assert.Equal(Tower.transform.position, Assert.Single(Bullets()).transform.position);
	}

	[Fact]
	public void FiredBulletMovesForwardBySpeedEachFrame()
	{
		WalkTo(36, 4);
		var bullet = Assert.Single(Bullets()).transform;
		for (int frame = 1; frame <= 3; frame++)
		{
			WalkTo(0);
			// The bullet is built with speed 0.5 and starts at the tower's x of 5, so it is at
			// 4.5, 4.0 and 3.5 after frames one to three.
			Assert.Equal(5 - 0.5f * frame, bullet.position.x, 3);
			Assert.Equal(36, bullet.position.z, 3);
		}
	}

	[Fact]
	public void MessagePausesUntilExitMassageAndNeverShowsAgain()
	{
		WalkTo(24);
		Assert.True(Message.MasegeCanvas.enabled);
		Assert.Equal(0, Time.timeScale);
		Message.ExitMassage();
		Assert.False(Message.MasegeCanvas.enabled);
		Assert.Equal(1, Time.timeScale);
		WalkTo(0);
		WalkTo(24);
		Assert.False(Message.MasegeCanvas.enabled);
	}
}
