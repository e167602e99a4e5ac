/*
 * Checks the game's rules by driving a fresh level through Play's command runner: most tests leave
 * the creator, move objects, hold inputs over stepped frames, then assert on the scripts' static
 * fields and on objects found by scene path. Spray and Cops are shared helpers. Some tests also
 * set statics or transforms directly to reach a state quickly, and the values they set stay in
 * effect only for that test, because Play restores the statics.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using UI = UnityEngine.UI;

/// <summary>
/// The rules that the jobs rest on: their branches, limits and error paths.
/// </summary>
public class Rules : Play {
	/// <summary>
	/// Starts paint mode at Spot1 and holds mouse0 for the given frames, keeping the landlady away.
	/// </summary>
	void Spray (int frames) {
		// The player is placed at the spot before the click, because clicking Spot1 from elsewhere
		// leaves paint mode off, as the next-but-one test shows.
		Do("place Player -20 0 54\nstep 2\nclick Spot1\nstep 2\npress mouse0");
		// Holds the spray in chunks of at most 400 frames and puts the landlady back far away
		// before each one, so she never ends the run. For example, 1000 frames run as steps of
		// 400, 400 and 200.
		for (; frames > 0; frames -= 400) {
			Do("place LandLady01 75 0 49\nstep " + System.Math.Min(frames, 400));
		}
		Do("release mouse0\nstep 1");
	}

	/// <summary>
	/// The officers in the level.
	/// </summary>
	static List<CopController> Cops () {
		List<CopController> cops = new List<CopController>();
		// The tests index this list, so they rely on Engine.All giving the officers in the same
		// order on every call.
		foreach (GameObject g in Engine.All()) {
			if (g.GetComponent<CopController>() != null) {
				cops.Add(g.GetComponent<CopController>());
			}
		}
		return cops;
	}

	[Fact]
	public void CreatorPartsAndColoursAreRings () {
		// Each axis move is held for one step and then zeroed, so it counts as a single input.
		Do("step 1\naxis Horizontal 1\nstep 1\naxis Horizontal 0\nstep 1");
		Assert.Equal(4, CreatePlayer.menu);
		Do("axis Horizontal -1\nstep 1\naxis Horizontal 0\nstep 1");
		Assert.Equal(0, CreatePlayer.menu);
		Do("axis Horizontal 1\nstep 1\naxis Horizontal 0\nstep 1\naxis Vertical -1\nstep 1\naxis Vertical 0\nstep 1\naxis Horizontal 1\nstep 1\naxis Horizontal 0\nstep 1");
		Assert.Equal(4, CreatePlayer.colora);
		// Confirming colour index 4 gives the body the material named color5, so material names
		// count from one.
		Do("press Jump\nstep 1\nrelease Jump\nstep 1");
		Assert.Equal(4, CAC.bodyColor);
		Assert.Equal("color5", Get<Renderer>("Block01/Player/Body").material.name);
		Do("axis Horizontal -1\nstep 1\naxis Horizontal 0\nstep 1");
		Assert.Equal(0, CreatePlayer.colora);
		Do("axis Vertical 1\nstep 1\naxis Vertical 0\nstep 1");
		Assert.False(CreatePlayer.colors);
		Assert.False(CreatePlayer.start);
	}

	[Fact]
	public void PaintModeNeedsThePlayerAtTheSpot () {
		LeaveCreator();
		Do("click Spot1\nstep 2");
		Assert.False(JavaGlobal.paintMode);
		Do("place Player -20 0 54\nstep 2\nclick Spot2\nstep 2");
		Assert.False(JavaGlobal.paintMode);
	}

	[Fact]
	public void StarBarGivesOneTwoOrThreeStarsAndEachFlyingStarCounts () {
		LeaveCreator();
		// 50 frames of spraying earn no star, and 150 more earn one. The scroll wheel then shakes
		// the can full again, so the 850-frame spray does not run dry.
		Spray(50);
		Assert.Equal(0, Stars.pending);
		Spray(150);
		Assert.Equal(1, Stars.pending);
		Do("axis Mouse ScrollWheel 25\nstep 20\naxis Mouse ScrollWheel 0");
		Spray(850);
		Assert.Equal(3, Stars.pending);
		// Standing on the roof turns the pending stars into gained ones.
		Do("place Player 40 14.05 66\nstep 250");
		Assert.Equal(3, Stars.gained);
		Assert.Equal(0, Stars.pending);
	}

	[Fact]
	public void AnEmptyCanStopsAndShakingRefillsIt () {
		LeaveCreator();
		// A 1000-frame spray empties the can, and spraying then stops.
		Spray(1000);
		Assert.Equal(0, Pressure.count);
		Assert.False(JavaGlobal.spraying);
		Do("step 3");
		Assert.NotEqual(0, Find("HUD/Pressure").transform.eulerAngles.z);
		Do("axis Mouse ScrollWheel 25\nstep 10");
		Assert.True(Pressure.shake);
		// Ten steps of shaking raise the count to 36. After twenty more it reaches the 100 to 104
		// range, and the HUD gauge's tilt is cleared.
		Assert.Equal(36, Pressure.count, 0);
		Do("step 20\naxis Mouse ScrollWheel 0\nstep 1");
		Assert.False(Pressure.shake);
		Assert.InRange(Pressure.count, 100, 104);
		Assert.Equal(Quaternion.identity.eulerAngles, Find("HUD/Pressure").transform.eulerAngles);
	}

	[Fact]
	public void TiredPlayerCannotGrabThePipeUntilStaminaIsFullAgain () {
		LeaveCreator();
		// Placed at the pipe and pushed down, the player uses up stamina over 2010 frames.
		Do("place Player 40 14.05 66\nstep 2\naxis Vertical -1\nstep 2\naxis Vertical 0\nstep 2010");
		Assert.True(Stamina.tired);
		Do("step 100\nplace Player 30 0 54\nstep 2");
		Assert.True(Stamina.tired);
		Assert.False(GuyController.climbing);
		// Waiting 120 frames away from the pipe at x 0 fills stamina again, and the pipe can be
		// grabbed once more.
		Do("place Player 0 0 54\nstep 120\nplace Player 30 0 54\nstep 2");
		Assert.False(Stamina.tired);
		Assert.True(GuyController.climbing);
	}

	[Fact]
	public void StaminaWithoutTheBarShowsItAsText () {
		Do("step 1");
		// A Stamina added to an object with a Text and no bar must show its value there and log
		// nothing from its Update.
		GameObject shown = new GameObject("StaminaText");
		shown.AddComponent<UI.Text>();
		shown.AddComponent<Stamina>();
		Do("step 2");
		Assert.Equal("100", shown.GetComponent<UI.Text>().text);
		Assert.DoesNotContain("Stamina.Update", output.ToString());
	}

	[Fact]
	public void CopsOutOfRangeWalkBackAndTheCarLeaves () {
		LeaveCreator();
		// Bringing the landlady close during the spray calls the police car.
		Do("place Player -20 0 54\nstep 2\nclick Spot1\nstep 2\npress mouse0\nstep 10\nplace LandLady01 -10 0 49\nstep 1\nrelease mouse0\nstep 300");
		Assert.NotNull(Find("Block01/Cops/CopCar02(Clone)"));
		for (int i = 0; i < 300 && Cops().Count < 2; i++) {
			Do("step 1");
		}
		Assert.Equal(2, Cops().Count);
		// One officer in range chases; the other, out of range, walks back to the car alone.
		Do("place Player 60 14.05 66");
		// Setting the transforms directly puts the officers in place without the place command.
		Cops()[0].transform.position = new Vector3(45, 0, 54);
		Cops()[1].transform.position = new Vector3(10, 0, 54);
		Do("step 25");
		Assert.True(Cops()[0].running);
		Assert.False(Cops()[1].running);
		Assert.True(Cops()[1].transform.position.x < 10);
		// Once the chaser is moved out of range too, both officers head back, and the car departs
		// and is then removed.
		Cops()[0].transform.position = new Vector3(10, 0, 54);
		Do("step 150");
		Assert.Equal(0, CopCar.CopCount);
		Assert.Contains("depart", Get<Animation>("Block01/Cops/CopCar02(Clone)").Playing);
		Do("step 200");
		Assert.Null(Find("Block01/Cops/CopCar02(Clone)"));
		Assert.False(Police.hotBox);
		Assert.Equal(0, Police.count);
		Assert.False(CopSpawner.spawned);
	}

	[Fact]
	public void EveryFourthCarIsAManhuntWhoseCopsChaseFromAnywhere () {
		LeaveCreator();
		// Setting the counter to 3 makes the next call the fourth one.
		CopCar.called = 3;
		Do("place Player -20 0 54\nstep 2\nclick Spot1\nstep 2\npress mouse0\nstep 10\nplace LandLady01 -10 0 49\nstep 1\nrelease mouse0\nstep 300");
		Assert.True(CopCar.manhunt);
		Assert.Equal("manhunt", Get<UI.Image>("HUD/Danger").sprite.name);
		Do("place Player 60 14.05 66\nstep 220");
		Assert.All(Cops(), cop => Assert.True(cop.running));
	}

	[Fact]
	public void LandingOnTheLandladyKnocksHerDownThenCallsThePoliceUntilTheRoof () {
		LeaveCreator();
		Do("step 10");
		Vector3 dona = Find("Block01/LandLady01").transform.position;
		// The player starts 2.2 units above the landlady so that the landing hits her.
		Do("place Player " + dona.x + " 2.2 " + dona.z + "\nstep 2");
		Assert.Contains("hit", Get<Animation>("Block01/LandLady01").Playing);
		Assert.False(Police.hotBox);
		Do("step 150");
		Assert.True(Police.hotBox);
		Do("place Player 20 14.05 66\nstep 2");
		Assert.False(Police.hotBox);
	}

	[Fact]
	public void RivalAppearsOnlyPastNineStarsWithNoPolice () {
		LeaveCreator();
		// Each change below removes one blocking condition in turn, and the rival appears only
		// after all of them are cleared.
		Do("place Player 40 0 54");
		Stars.gained = 9;
		Do("step 2");
		Assert.Null(Find("Block01/Hater"));
		Stars.gained = 10;
		Police.hotBox = true;
		Do("step 1");
		Assert.Null(Find("Block01/Hater"));
		Police.hotBox = false;
		CopCar.CopCount = 2;
		Do("step 1");
		Assert.Null(Find("Block01/Hater"));
		CopCar.CopCount = 0;
		Do("step 1");
		Assert.NotNull(Find("Block01/Hater"));
	}
}
