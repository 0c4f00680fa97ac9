/*
 * Exercises obstacleavoid through the engine stub. Each case builds an agent that faces +z, with
 * obstacleavoid and a speed-1 path mover. It adds a radius-1 sphere at a chosen offset and sends
 * Start. It then checks, one Update at a time, whether the agent's z grew.
 */
using SWS;
using UnityEngine;
using Xunit;

public class ObstacleAvoidTests
{
	/// <summary>
	/// Physics keeps every sphere in one static list that is never cleared, so each scene is moved
	/// 100 further along x to keep earlier spheres out of reach.
	/// </summary>
	static float place;

	// An agent facing +z and a sphere obstacle of radius 1 at offset from it, at a place of their own.
	static (obstacleavoid, SphereCollider) Scene(Vector3 offset)
	{
		// The first call puts the agent at x = 100 and the second at x = 200.
		Vector3 origin = new Vector3(place += 100, 0, 0);
		GameObject agent = new GameObject("agent");
		agent.transform.localPosition = origin;
		obstacleavoid avoid = agent.AddComponent<obstacleavoid>();
		agent.AddComponent<splineMove>().speed = 1;
		SphereCollider obstacle = new GameObject("obstacle").AddComponent<SphereCollider>();
		obstacle.radius = 1;
		obstacle.transform.localPosition = origin + offset;
		agent.SendMessage("Start");
		return (avoid, obstacle);
	}

	/// <summary>
	/// SendMessage runs the components in the order they were added, so obstacleavoid's Update runs
	/// before splineMove's within the same step.
	/// </summary>
	static bool Moves(obstacleavoid avoid)
	{
		float z = avoid.transform.position.z;
		avoid.gameObject.SendMessage("Update");
		return avoid.transform.position.z > z;
	}

	[Fact]
	public void StopsBeforeAnObstacleAheadAndMovesOnAClearPath()
	{
		var (ahead, obstacle) = Scene(new Vector3(0, 0, 5));
		Assert.False(Moves(ahead));
		Assert.False(Moves(ahead));
		Assert.True(ahead.tightTurn && ahead.tightTurn1);
		Assert.False(ahead.wideTurn || ahead.wideTurn1 || ahead.sideTurn || ahead.sideTurn1);
		// This puts the sphere's centre 55 ahead, well past the 20-unit reach the theory below
		// expects.
		obstacle.transform.localPosition += new Vector3(0, 0, 50);
		Assert.True(Moves(ahead));

		var (clear, _) = Scene(new Vector3(0, 0, 30));
		Assert.True(Moves(clear));
		Assert.True(Moves(clear));
		Assert.False(clear.tightTurn || clear.tightTurn1);
	}

	[Fact]
	public void TriggersOwnCollidersAndLeftOutLayersAreNoObstacles()
	{
		var (agent, trigger) = Scene(new Vector3(0, 0, 5));
		trigger.isTrigger = true;
		Assert.True(Moves(agent));

		(agent, var own) = Scene(new Vector3(0, 0, 5));
		// The position is now the agent's position plus (0, 0, 5), the same spot as before, so
		// only the parenting differs.
		own.transform.parent = agent.transform;
		own.transform.localPosition = new Vector3(0, 0, 5);
		Assert.True(Moves(agent));

		(agent, var leftOut) = Scene(new Vector3(0, 0, 5));
		leftOut.gameObject.layer = 8;
		// The mask clears only bit 8, the obstacle's layer.
		agent.obstacleLayers = ~(1 << 8);
		Assert.True(Moves(agent));
	}

	// The obstacle's near side lies one unit short of centerDistance along the ray at that angle.
	[Theory]
	[InlineData(-7, 20.5f, true)]
	[InlineData(-7, 21.5f, false)]
	[InlineData(90, 5.5f, true)]
	[InlineData(90, 6.5f, false)]
	[InlineData(-90, 5.5f, true)]
	[InlineData(-90, 6.5f, false)]
	public void RaysReachTwentyAheadAndFiveToTheSides(float angle, float centerDistance, bool hits)
	{
		// A turn of θ about up takes forward to (sin θ, 0, cos θ), so 90 puts the sphere straight
		// to +x and -7 tilts it slightly toward -x.
		var (agent, _) = Scene(Quaternion.AngleAxis(angle, Vector3.up) * Vector3.forward * centerDistance);
		Assert.Equal(hits, !Moves(agent));
	}
}
