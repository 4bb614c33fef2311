/*
 * Runs the example scene in the stub engine: a more-games click, a drive past both stops, and a
 * bus too short to stop.
 */
using System;
using UnityEngine;
using Xunit;

public class JobTests {

	[Fact]
	public void MoreGamesFallsBackToTheWebPage () {
		Example.Build();
		string opened = null;
		Application.opener = url => {
			// Failing the market: link leaves only a later link to record.
			if (url.StartsWith("market:")) throw new Exception();
			opened = url;
		};
		Input.mouseDown = true;
		// Screen (0, 0) casts along z at x 0 and so misses the button at x 5.
		Input.mousePosition = Vector3.zero;
		Engine.Frame(0.02f);
		Assert.Null(opened);
		Input.mousePosition = new Vector3(5, 5, 0);
		Engine.Frame(0.02f);
		Assert.Equal("https://play.google.com/store/apps/developer?id=JalbeRex", opened);
	}

	[Fact]
	public void TheBusStopsAtEachStopAndTheLastEndsTheGame () {
		Example.Build();
		Input.vertical = 1;
		Example.Run(6);
		Assert.Equal(-0.4f, Example.bus.animation["Take 001"].speed);
		Assert.False(Example.stops[0].activeSelf);
		Assert.True(Example.stops[0].transform.GetChild(0).position.z < 11);
		Assert.False(Example.endScreen.activeSelf);
		Example.Run(10);
		Assert.True(Example.endScreen.activeSelf);
	}

	[Fact]
	public void ABusShorterThanTheBayDoesNotStop () {
		Example.Build();
		// Length 3 cannot cover bay corners 3.6 apart, so no ray meets the bus.
		Example.bus.GetComponent<Collider>().size = new Vector3(2, 1, 3);
		Input.vertical = 1;
		Example.Run(6);
		Assert.True(Example.stops[0].activeSelf);
	}
}
