/*
 * Builds minimap pieces directly, without booting a scene, to check the map radius and how the
 * arrow turns.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MinimapTests
{
	[Fact]
	public void MapRadiusIsTheSmallerHalfExtent ()
	{
		GameObject map = new GameObject ("map");
		map.AddComponent<RectTransform> ().sizeDelta = new Vector2 (200, 100);
		// A 200 by 100 rect gives a radius of 50, half the smaller side.
		Assert.Equal (50, map.AddComponent<InnerMap> ().getMapRadius ());
	}

	[Fact]
	public void ArrowTurnsOrLogsWithoutARectTransform ()
	{
		Quaternion turn = new Quaternion (0, 0, 0.6f, 0.8f);
		GameObject arrow = new GameObject ("arrow");
		arrow.AddComponent<RectTransform> ();
		arrow.AddComponent<MapArrow> ().rotate (turn);
		Assert.Equal (turn, arrow.transform.rotation);
		TextWriter error = Console.Error;
		StringWriter log = new StringWriter ();
		Console.SetError (log);
		try {
			// Without a RectTransform, rotate logs to Console.Error, captured here, and then
			// throws.
			Assert.Throws<NullReferenceException> (() => new GameObject ("plain").AddComponent<MapArrow> ().rotate (turn));
		} finally {
			Console.SetError (error);
		}
		Assert.Contains ("RectTransform not found", log.ToString ());
	}
}
