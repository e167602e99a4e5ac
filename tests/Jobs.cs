/*
 * Plays the game's jobs end to end, one test each. Each test hands Do a newline-separated script
 * of player commands, such as axis values, presses, clicks, placing an object and running a number
 * of steps. It then checks the scripts' static fields, components fetched by path and the printed
 * output. Most tests call LeaveCreator first; the ones about the creator, the starting look, the
 * music and Remap do not. Step counts assume 0.02 s a step, so 50 steps make one second.
 */
using UnityEngine;
using Xunit;
using UI = UnityEngine.UI;

/// <summary>
/// One test a job of JOBS.md, each played from the start's level with a player's commands.
/// </summary>
public class Jobs : Play {
	[Fact]
	public void CreatorPicksPartsAndColoursThenCloses () {
		// After one step the creator is up and the HUD is not, and the player faces 130 degrees
		// about y, to one decimal place.
		Do("step 1");
		Assert.NotNull(Find("CACS"));
		Assert.Null(Find("HUD"));
		Assert.Equal(130, Find("Block01/Player").transform.eulerAngles.y, 1);
		// The hair flag is read before the first choice, so the test holds whichever way it
		// begins.
		bool longHair = CAC.longHair;
		// Left then Jump on the first row flips the hair length and moves the menu to row 1. Each
		// push sets its axis back to 0 for a step before the next input.
		Do("axis Horizontal -1\nstep 1\naxis Horizontal 0\nstep 1\npress Jump\nstep 1\nrelease Jump\nstep 1");
		Assert.Equal(1, CreatePlayer.menu);
		Assert.True(Get<UI.Image>("CACS/Type1").enabled);
		Assert.NotEqual(longHair, CAC.longHair);
		// Down to the colour row, left, then Jump sets hair colour 1. It shows on the short hair
		// as material color2, because material names count from 1 and colour indexes from 0.
		Do("axis Vertical -1\nstep 1\naxis Vertical 0\nstep 1\naxis Horizontal -1\nstep 1\naxis Horizontal 0\nstep 1\npress Jump\nstep 1\nrelease Jump\nstep 1");
		Assert.Equal(1, CAC.hairColor);
		Assert.True(Get<UI.Image>("CACS/Color1").enabled);
		Assert.Equal("color2", Get<Renderer>("Block01/Player/shortHair").material.name);
		Do("axis Vertical -1\nstep 1\naxis Vertical 0\nstep 1");
		Assert.Equal(Color.red, Get<UI.Image>("CACS/Start").color);
		// Jump on Start, which the previous row down marked red, ends creation and brings up the
		// HUD, the landlady and the main camera.
		Do("press Jump\nstep 1\nrelease Jump\nstep 1");
		Assert.False(GuyController.createACharacter);
		Assert.Null(Find("CACS"));
		Assert.True(Find("HUD").active);
		Assert.True(Find("Block01/LandLady01").active);
		Assert.True(Get<Camera>("Camera").enabled);
	}

	[Fact]
	public void LookDefaultsReachThePartsAtTheStart () {
		// Two steps with no input give the starting look: hood colour 3, bandana colour 4, Artist
		// shown and Cop hidden.
		Do("step 2");
		Assert.Equal("color3", Get<Renderer>("Block01/Player/regularHood").material.name);
		Assert.True(Get<Renderer>("Block01/Player/Bandana").enabled);
		Assert.Equal("color4", Get<Renderer>("Block01/Player/Bandana").material.name);
		Assert.True(Get<Renderer>("Block01/Player/Artist").enabled);
		Assert.False(Get<Renderer>("Block01/Player/Cop").enabled);
	}

	[Fact]
	public void RivalShowsARandomLookWithItsBandana () {
		LeaveCreator();
		// The ten stars are set straight on the counter, not earned, before the player moves to x
		// 40.
		Stars.gained = 10;
		Do("place Player 40 0 54\nstep 2");
		Assert.True(Get<Renderer>("Block01/Hater/Bandana").enabled);
		// The rival's random colours are read back from its statics, each index plus 1 giving the
		// material name, so any pick passes.
		Assert.Equal("color" + (HCreateACharacter.skinColor + 1), Get<Renderer>("Block01/Hater/Skin").material.name);
		Assert.Equal("color" + (HCreateACharacter.bodyColor + 1), Get<Renderer>("Block01/Hater/Body").material.name);
		Assert.Equal(HCreateACharacter.hat, Get<Renderer>("Block01/Hater/Hat").enabled);
	}

	[Fact]
	public void LandladyKeepsHerSkinForTheRun () {
		LeaveCreator();
		// The skin is read before the fall. Dropping to y -101 loads level 0 again, and the
		// landlady must still wear the same material afterwards.
		string skin = "color" + (DCreateACharacter.skinColor + 1);
		Assert.Equal(skin, Get<Renderer>("Block01/LandLady01/Skin").material.name);
		Do("place Player 0 -101 54\nstep 3");
		Assert.Contains("level 0 loads", output.ToString());
		Assert.Equal(skin, Get<Renderer>("Block01/LandLady01/Skin").material.name);
	}

	[Fact]
	public void PlayerRunsJumpsTurnsCornersAndFalls () {
		LeaveCreator();
		// Horizontal +1 for 20 steps drives the body toward negative x at close to 20.
		Do("axis Horizontal 1\nstep 20");
		Rigidbody body = Get<Rigidbody>("Block01/Player");
		Assert.InRange(body.velocity.x, -20, -19.8f);
		Assert.Contains("run", Get<Animation>("Block01/Player").Playing);
		// 100 more steps carry the player round the corner to side 1, ending at x -34 to the whole
		// unit.
		Do("step 100");
		Assert.Equal(1, Corner.side);
		Assert.Equal(-34, Find("Block01/Player").transform.position.x, 0);
		Do("axis Horizontal 0\nstep 1");
		Assert.Contains("idle", Get<Animation>("Block01/Player").Playing);
		// Update sees the press and the next physics step jumps.
		Do("press Jump\nstep 2");
		Assert.True(body.velocity.y > 20);
		Do("step 1");
		Assert.Contains("jump", Get<Animation>("Block01/Player").Playing);
		Do("release Jump\nplace Player 0 -101 54\nstep 1");
		Assert.Contains("level 0 loads", output.ToString());
	}

	[Fact]
	public void PlayerClimbsHangsAndTiresOut () {
		LeaveCreator();
		Do("place Player 30 0 54\nstep 2\naxis Vertical 1\nstep 2");
		Assert.Contains("climb", Get<Animation>("Block01/Player").Playing);
		float y = Find("Block01/Player").transform.position.y;
		// Each climbing step lifts the player 0.05, checked to three places; at 0.02 s a step that
		// is 2.5 a second.
		Do("step 1");
		Assert.Equal(y + 0.05f, Find("Block01/Player").transform.position.y, 3);
		// 300 steps of climbing, 6 s, end above y 14 with some stamina spent.
		Do("step 300\naxis Vertical 0\nstep 2");
		Assert.True(Find("Block01/Player").transform.position.y > 14);
		Assert.True(Stamina.stamina < 100);
		Do("place Player 40 14.05 66\nstep 2\naxis Vertical -1\nstep 2\naxis Vertical 0\nstep 1");
		Assert.Contains("hang", Get<Animation>("Block01/Player").Playing);
		// 2100 steps, 42 s of hanging, tire the player out and end the hang.
		Do("step 2100");
		Assert.True(Stamina.tired);
		Assert.DoesNotContain("hang", Get<Animation>("Block01/Player").Playing);
		// 300 more steps, 6 s, bring the player below y 2 and let stamina refill past 50.
		Do("step 300");
		Assert.True(Find("Block01/Player").transform.position.y < 2);
		Assert.True(Stamina.stamina > 50);
	}

	[Fact]
	public void BagOpensAndPicksThePaintColour () {
		LeaveCreator();
		// Three steps of down bring out the bag. Clicking it opens the palette, switches to BagCam
		// and makes the player's body kinematic.
		Do("axis Vertical -1\nstep 3\naxis Vertical 0\nstep 3");
		Assert.True(Get<SpriteRenderer>("Block01/Duffle/Bag").enabled);
		Do("click Bag\nstep 2");
		Assert.True(Pallete.on);
		Assert.True(Get<Camera>("BagCam").enabled);
		Assert.True(Get<Rigidbody>("Block01/Player").isKinematic);
		// One push right picks colour 2, green, and hides its swatch.
		Do("axis Horizontal 1\nstep 1\naxis Horizontal 0\nstep 1");
		Assert.Equal(2, JavaGlobal.color);
		Assert.False(Get<Renderer>("BagCam/Swatch2").enabled);
		Assert.Equal(new Color(0, 1, 0), JavaGlobal.paint);
		Do("press Jump\nstep 1\nrelease Jump\nstep 1");
		Assert.False(Pallete.on);
		Assert.True(Get<Camera>("Camera").enabled);
		// The Jump that closes the bag makes no jump.
		Do("step 6");
		Assert.True(Find("Block01/Player").transform.position.y < 0.5f);
		Assert.DoesNotContain("jump", Get<Animation>("Block01/Player").Playing);
	}

	[Fact]
	public void SpotStartsPaintModeAndTheCanSprays () {
		LeaveCreator();
		// At x -20 the player stands at spot 1. Clicking it starts paint mode and sets the duffle
		// down about 2 units short in z.
		Do("place Player -20 0 54\nstep 2");
		Assert.Equal(1, JavaGlobal.spot);
		Do("click Spot1\nstep 2");
		Assert.True(JavaGlobal.paintMode);
		Assert.True(Get<Camera>("Block01/Player/SprayCam").enabled);
		Assert.True(Get<Renderer>("Block01/Player/SprayCam/Can").enabled);
		Assert.True(Find("Block01/Player/SprayCam/Can/Cap").active);
		Assert.True(Get<UI.Image>("HUD/Overlay").enabled);
		Assert.True(Vector3.Distance(new Vector3(-20, 0, 52), Find("Block01/Duffle").transform.position) < 0.1f);
		Do("press mouse0\nstep 50");
		ParticleSystem spray = Get<ParticleSystem>("Block01/Player/SprayCam/Can/Nozzle");
		Assert.True(spray.enableEmission);
		Assert.Equal(JavaGlobal.paint, spray.startColor);
		Assert.True(Get<AudioSource>("Block01/Player/SprayCam/Can/Nozzle").isPlaying);
		// Pressure falls from 75 by 4 a second: 75 - 4 × 50 × 0.02 = 71, to one decimal place.
		Assert.Equal(75 - 4 * 50 * 0.02f, Pressure.count, 1);
		Do("release mouse0\naxis Vertical 1\nstep 10\naxis Vertical 0");
		Assert.Equal(40, JavaGlobal.brush);
		Do("click Next\nstep 1");
		Assert.Equal(1, Blackbook.page);
		Assert.True(Get<UI.Image>("HUD/Blackbook").enabled);
		Do("press Jump\nstep 1\nrelease Jump\nstep 1");
		Assert.False(JavaGlobal.paintMode);
		// The Jump that leaves paint mode makes no jump.
		Do("step 6");
		Assert.True(Find("Block01/Player").transform.position.y < 0.5f);
		Assert.DoesNotContain("jump", Get<Animation>("Block01/Player").Playing);
		// After paint mode is entered again, walking to x 0 leaves spot 1, and paint mode ends
		// with it.
		Do("click Spot1\nstep 2");
		Assert.True(JavaGlobal.paintMode);
		Do("place Player 0 0 54\nstep 2");
		Assert.Equal(0, JavaGlobal.spot);
		Assert.False(JavaGlobal.paintMode);
	}

	[Fact]
	public void SprayingEarnsPointsAndStarsThatFlyToTheScore () {
		LeaveCreator();
		// 400 steps of spraying, 8 s, earn 8 points and 2 pending stars and set the timer to 100.
		Do("place Player -20 0 54\nstep 2\nclick Spot1\nstep 2\npress mouse0\nstep 400\nrelease mouse0\nstep 1");
		Assert.Equal(8, Points.points, 0);
		Assert.Equal(2, Stars.pending);
		Assert.Equal(100, Timer.count);
		Assert.True(Find("HUD/Teach/FillHint").active);
		// After 200 steps at x 40 the timer is 0, the 2 stars are gained and the score reads 2.
		Do("place Player 40 0 54\nstep 200");
		Assert.Equal(0, Timer.count);
		Assert.Equal(2, Stars.gained);
		Assert.Equal("2", Get<UI.Text>("HUD/Score").text);
		Assert.True(Find("HUD/Teach/AdvanceHint").active);
	}

	[Fact]
	public void LandladyCallsThePoliceWhoCatchThePlayer () {
		LeaveCreator();
		// The landlady placed at (-10, 0, 49) while the player sprays raises the hot box and the
		// danger sign within one step.
		Do("place Player -20 0 54\nstep 2\nclick Spot1\nstep 2\npress mouse0\nstep 10\nplace LandLady01 -10 0 49\nstep 1");
		Assert.True(Police.hotBox);
		Assert.True(Get<UI.Image>("HUD/Danger").enabled);
		Do("step 100");
		Assert.Equal(30, Police.count, 0);
		// 170 steps later a cop car clone is under Cops. After 200 more both cops are there and
		// paint mode is over, and 100 more load level 1.
		Do("step 170");
		Assert.NotNull(Find("Block01/Cops/CopCar02(Clone)"));
		Assert.True(Find("HUD/Alarm/AlarmCar").active);
		Do("step 200");
		Assert.Equal(2, CopCar.CopCount);
		Assert.False(JavaGlobal.paintMode);
		Do("step 100");
		Assert.Contains("level 1 loads", output.ToString());
	}

	[Fact]
	public void RivalBuffsAPaintedSpotThenBoardsTheTrainWhenKnockedDown () {
		LeaveCreator();
		Stars.gained = 10;
		Do("place Player -20 0 54\nstep 2\nclick Spot1\nstep 2\npress mouse0\nstep 10\nrelease mouse0\nstep 1\nplace Player 75 14.05 80\nstep 3");
		Assert.True(Find("Block01/Hater").active);
		// Positions are compared as the stub's text, rounded to two places, so float error under
		// 0.005 cannot fail the check.
		Assert.Equal(new Vector3(-20, 0, 54).ToString(), Find("Block01/Hater").transform.position.ToString());
		Assert.NotNull(Find("Block01/Spot1/Buff(Clone)"));
		float points = Points.points;
		Do("step 10");
		Assert.True(Points.points < points - 9);
		// Over 100 away, a buff ends after 10 s and one new buff follows.
		Do("place Player 75 14.05 84\nstep 510\nshow Block01/Spot1");
		// Splitting the shown text on Buff(Clone) gives one more piece than there are matches, so
		// 2 means two buffs.
		Assert.Equal(2, output.ToString().Split("Buff(Clone)").Length - 1);
		// A step at (-20, 2.6, 54), just above the rival, then a move away leave the rival playing
		// hit.
		Do("place Player -20 2.6 54\nstep 1\nplace Player 20 14.05 66\nstep 2");
		Assert.Contains("hit", Get<Animation>("Block01/Hater").Playing);
		// The train away from the lap's turn: the tagger still runs to it.
		Do("place Train 75 0 -20\nstep 1000");
		Assert.Null(Find("Block01/Hater"));
		Assert.Contains("depart", Get<Animation>("Block01/Train").Playing);
	}

	[Fact]
	public void MusicPlaysASongAndPicksAnotherWhenItEnds () {
		Do("step 1");
		AudioSource music = Get<AudioSource>("Music");
		Assert.True(music.isPlaying);
		Assert.True(Get<AudioSource>("Ambience").isPlaying);
		// The step count runs just past one clip: a 3 s clip gives 3 / 0.02 + 1 = 151 steps. After
		// that, a song with one of the three names must be playing.
		Do("step " + (int)(Level.clipLength / 0.02f + 1));
		Assert.True(music.isPlaying);
		Assert.Contains(music.clip.name, new[] { "rem", "moment", "world" });
	}

	[Fact]
	public void MoveControllersRunOpenTheBagAndSpray () {
		LeaveCreator();
		// With the keyboard off and nav 0 connected, stick down then a tap of L3 opens the bag.
		Do("pc off\nnav 0 connect\nstep 2\nnav 0 stick 0 -100\nstep 2\nnav 0 stick 0 0\nstep 2\nnav 0 press L3\nstep 1\nnav 0 release L3\nstep 1");
		Assert.True(Pallete.on);
		Do("nav 0 stick 100 0\nstep 2\nnav 0 stick 0 0\nstep 2");
		Assert.Equal(2, JavaGlobal.color);
		Do("nav 0 stick 0 100\nstep 1\nnav 0 press L3\nstep 1\nnav 0 release L3\nnav 0 stick 0 0\nstep 1");
		Assert.False(Pallete.on);
		Do("place Player -20 0 54\nstep 2\nnav 0 press L3\nstep 1\nnav 0 release L3\nstep 2");
		Assert.True(JavaGlobal.paintMode);
		Do("nav 0 press L3\nstep 1");
		Assert.True(JavaGlobal.spraying);
		// 60 steps of the move controller at accel 150 count as a shake and calibrate the can.
		Do("move 0 connect\nmove 0 accel 150\nstep 60");
		Assert.True(Pressure.shake);
		Assert.True(Can.calibrated);
		Transform can = Find("Block01/Player/SprayCam/Can").transform;
		Assert.Equal(can.position, Find("Block01/Player/SprayCam/Brush").transform.position);
		// The brush sits at the can, and its size is ten times the can-to-cursor distance, to one
		// decimal place.
		Assert.Equal(10 * Vector3.Distance(can.position, Find("Block01/Player/SprayCam/Cursor").transform.position), JavaGlobal.brush, 1);
		// Stick x 127 moves the body toward negative x, as keyboard right does.
		Do("nav 0 release L3\nplace Player 0 0 54\nnav 0 stick 127 0\nstep 3");
		Assert.True(Get<Rigidbody>("Block01/Player").velocity.x < 0);
		// Stick up at x 30 climbs 0.05 a step, so 10 steps lift 0.5, to two places.
		Do("place Player 30 0 54\nnav 0 stick 0 100\nstep 3");
		float y = Find("Block01/Player").transform.position.y;
		Do("step 10");
		Assert.Equal(y + 0.5f, Find("Block01/Player").transform.position.y, 2);
	}

	[Fact]
	public void RemapMapsLinearly () {
		// 5 lies halfway from 0 to 10, so it maps halfway from 0 to 100: (5 - 0) / (10 - 0) × 100
		// = 50.
		Assert.Equal(50, 5f.Remap(0, 10, 0, 100));
	}
}
