using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RoleTests : Scene
{
	private readonly List<string> calls = new List<string>();

	private static Vector3 V(float x, float y, float z)
	{
		return new Vector3(x, y, z);
	}

	private static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Fact]
	public void RolePointsReadTheSeatsAndLinePointsOfTheScene()
	{
		Assert.Equal(V(-250f, 120f, 0f), RolePoints.AllRolesVector[0]);
		Assert.Equal(V(350f, -120f, 0f), RolePoints.AllRolesVector[11]);
		Assert.Equal(V(0f, 0f, 0f), RolePoints.AllRolesVector[12]);
		Assert.Equal(V(350f, 0f, 0f), RolePoints.LinePoints[3]);
		Assert.Equal(V(-300f, -120f, 0f), RolePoints.LinePoints[12]);
		Assert.Equal("bossShadow", RolePoints.BossShadowObj.name);
	}
}
