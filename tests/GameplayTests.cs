// The gameplay scenes.
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Play
{
	// Driving ahead from the start point, then stopping: six seconds reach the boarding zone, eight more the destination.
	static void Drive(float seconds)
	{
		Do("hold Race", "wait " + seconds, "release Race");
	}

	[Fact]
	public void LevelStartShowsOnlyItsLevelAndTypesTheObjective()
	{
		Level(3);
		// Level0 to Level9 are ten level roots, and only the one for the index given to Level is
		// expected to be active.
		for (int i = 0; i < 10; i++) Assert.Equal(i == 3, Up("Level" + i));
		foreach (string hidden in new[] { "HUD", "Steer", "Control", "Sharks", "BoardingMsg", "GotoNextPoint_msg", "AttackMsg" }) Assert.False(Up(hidden), hidden);
		// The InterstitialAd stub logs this line on LoadAd for the unit id interstitial, so an ad
		// is requested when the level starts.
		Assert.Contains("ad interstitial loaded", Printed);
		Do("wait 1");
		// After one second, at least eight characters of the objective have been typed, and the
		// text begins with a space.
		Assert.Equal(" Captain", Get<Text>("Objective").text.Substring(0, 8));
		// The AudioSource stub prints "sound" and the clip name, so this line means a clip named
		// type was played.
		Assert.Contains("sound type", Printed);
	}

	[Fact]
	public void LevelZeroRunsTheIntroCameraThenHandsOver()
	{
		GameStats stats = Level(0);
		Do("press OK");
		Assert.True(Get<Animator>("MsgBox").GetBool("msgdown"));
		Assert.True(Up("StartCamera"));
		Assert.True(Up("Skip"));
		// The hand-over from the intro camera falls between 12.9 s and 13.1 s after OK.
		Do("wait 12.9");
		Assert.False(Up("Steer"));
		Do("wait 0.2");
		Assert.False(Up("StartCamera"));
		Assert.True(Up("Steer") && Up("Control") && Up("HUD"));
		// Level 0 allows 210 s, counted from the hand-over, so at most 0.2 s have run down by now.
		Assert.InRange(stats.TimeLeft, 209.8f, 210f);
		// With precision 1, both values are rounded to one decimal before the comparison, so the
		// yaw must come out as 4.0 degrees.
		Assert.Equal(4f, Find("Player").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void OtherLevelsAndSkipHandOverAtOnce()
	{
		GameStats stats = Level(9);
		Find("Player").transform.position = new Vector3(5, 0, 5);
		Do("press OK");
		Assert.True(Up("Steer"));
		Assert.False(Up("Skip"));
		// Level 9 allows 250 s, and its clock starts at OK, with no intro.
		Assert.InRange(stats.TimeLeft, 249.9f, 250f);
		// The player was moved to z 5 before OK, yet Boat.z is expected to be near 0 once play
		// starts.
		Assert.Equal(0f, Boat.z, 1);

		Playing(0);
		Assert.True(Up("Steer") && Up("MainCamera"));
		Assert.False(Up("StartCamera"));
	}

	[Fact]
	public void TimerCountsDownToGameOver()
	{
		GameStats stats = Playing(0);
		Do("wait 1");
		Assert.Equal("03:28", stats.Timer.text);
		Drive(6);
		// The waits add up to 1 + 6 + 201.5 = 208.5 s with no game over and 210.5 s with it, which
		// brackets the 210 s of level 0. Driving to the boarding zone first keeps the sharks,
		// which end level 0 at about 40 s in the shark test, from ending it early.
		Do("wait 201.5");
		Assert.False(Up("GameOverMenu"));
		Do("wait 2");
		Assert.True(Up("GameOverMenu"));
		Assert.Equal("00:00", stats.Timer.text);
		Assert.Contains("ad interstitial shows", Printed);
	}

	[Fact]
	public void RacePedalDrivesTheBoatThroughTheWater()
	{
		Playing(0);
		BoatController boat = Get<BoatController>("Player");
		Do("hold Race", "wait 1");
		Assert.Equal(0.61f, boat.motor, 2);
		Assert.InRange(Boat.z, 2.5f, 3.5f);
		Assert.InRange(Boat.y, -0.1f, 0.1f);
		Assert.NotEqual(0f, Boat.y);
		Assert.NotEqual(0f, Find("Player").transform.eulerAngles.x);
		Assert.InRange(Get<Spume>("Player").movespeed, 5.9f, 6.2f);
		Assert.True(Get<ParticleEmitter>("EngineSpume").particleCount > 0);
		// The main camera stays within 8 to 12 units of the boat.
		Assert.InRange(Vector3.Distance(Find("MainCamera").transform.position, Boat), 8f, 12f);
		Do("release Race");
		Assert.Equal(0f, boat.motor);
	}

	[Fact]
	public void BrakeReversesWithTheBackCamera()
	{
		Playing(0);
		Do("hold Race", "release Race", "hold Brake", "wait 1");
		Assert.True(Up("BackCamera"));
		Assert.Equal(-0.61f, Get<BoatController>("Player").motor, 2);
		Assert.True(Boat.z < -2);
		Do("release Brake", "hold Race");
		Assert.False(Up("BackCamera"));
	}

	[Fact]
	public void KeyboardDrivesUntilTheRacePedal()
	{
		Playing(0);
		StandIn.SetAxis("Vertical", 0.5f);
		Do("wait 0.1");
		// Without the pedal, the Vertical axis sets the motor directly.
		Assert.Equal(0.5f, Get<BoatController>("Player").motor);
		Do("hold Race");
		StandIn.SetAxis("Vertical", 0f);
		Do("wait 0.1");
		// Once Race is held, the axis no longer decides the motor: with the axis back at 0, the
		// motor stays above 0.5.
		Assert.True(Get<BoatController>("Player").motor > 0.5f);
	}

	[Fact]
	public void WheelTurnsTheBoatAndSpringsBack()
	{
		PlayerPrefs.SetFloat("sensitivity", 0.5f);
		Playing(0);
		Direction wheel = Get<Direction>("Steer");
		// The two touches lie 97 pixels straight above and straight to the right of (153, 153), a
		// quarter turn about that point, which matches the 90-degree wheel angle.
		Do("hold Race", "touch began 153 250", "touch moved 250 153", "wait 1");
		Assert.Equal(90f, wheel.wheelAngle, 1);
		// With sensitivity 0.5, this is 90 / 500 * 0.5 = 0.09, checked to three decimals.
		Assert.Equal(90f / 500 * 0.5f, wheel.GetAngle(), 3);
		Assert.True(Find("Player").transform.eulerAngles.y > 5);
		Do("touch ended 250 153", "wait 0.2");
		Assert.Equal(0f, wheel.wheelAngle);
	}

	[Fact]
	public void TouchOutsideTheWheelDoesNotSteer()
	{
		Playing(0);
		Do("touch began 900 300", "touch moved 1000 300", "wait 0.1");
		Assert.Equal(0f, Get<Direction>("Steer").wheelAngle);
	}

	[Fact]
	public void SharksAttackAtTheLevelsTimeAndEndTheGame()
	{
		Playing(0);
		// FrameLog prints a line every frame, so if the sound played again a frame later,
		// Debug.Log would not collapse it and the Single check would catch it.
		new GameObject("Frames").AddComponent<FrameLog>();
		Do("wait 39.9");
		Assert.False(Up("Sharks"));
		// The attack comes between 39.9 s and 40.1 s into level 0.
		Do("wait 0.2");
		Assert.True(Up("Sharks") && Up("AttackMsg") && Up("SharkCamera"));
		Assert.False(Up("MainCamera"));
		Do("wait 5");
		Assert.True(Up("MainCamera"));
		Do("wait 7.5");
		// By 52.6 s (40.1 + 5 + 7.5), the blood shows and the shark camera is on.
		Assert.True(Up("Blood") && Up("SharkCamera"));
		Assert.Single(Regex.Matches(Printed, "sound shark_attack"));
		Assert.True(Get<CameraShake>("SharkCamera").enabled);
		Do("wait 3");
		Assert.True(Up("GameOverMenu"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void BoardingEndsTheSharkThreatThenTheDestinationCompletes()
	{
		Playing(2);
		Drive(6);
		Do("wait 1.5");
		// The parking slider appears 1.5 s after the boat stops in the boarding zone, and a second
		// later it is still below full.
		Assert.True(Up("ParkingSlider"));
		Do("wait 1");
		Assert.True(Get<Slider>("ParkingSlider").value < 1);
		Do("wait 1");
		Assert.True(Up("BoardingCamera") && Up("Civilpkg_1") && Up("Civilpkg_2"));
		Assert.False(Up("Floating_Civils"));
		Do("wait 3");
		Assert.True(Up("BoardingMsg"));
		Assert.False(Up("BoardingCamera"));
		Do("press boardingOK");
		Assert.True(Get<Animator>("BoardingMsg").GetBool("popup"));
		// The boarding steps add up to 6 + 1.5 + 1 + 1 + 3 + 30 = 42.5 s, and the sharks are still
		// down at that point.
		Do("wait 30");
		Assert.False(Up("Sharks"));
		Drive(8);
		Do("wait 3.1");
		Assert.True(Up("DestinationBoat"));
		// Completing level index 2 sets key 1_3. Across these tests, the key joins Playing's
		// second argument (1 when only one argument is given) with the level index plus one: 1_7
		// for index 6 and 2_5 for Playing(4, 2).
		Assert.Equal(1, PlayerPrefs.GetInt("1_3"));
	}

	[Fact]
	public void DestinationBeforeBoardingDoesNothing()
	{
		Playing(1);
		// Reaching z 120 before anyone has boarded shows neither the destination boat nor the
		// next-point message.
		Find("Player").transform.position = new Vector3(0, 0, 120);
		Do("wait 4");
		Assert.False(Up("DestinationBoat"));
		Assert.False(Up("GotoNextPoint_msg"));
	}

	[Fact]
	public void LaterLevelsNeedTwoTripsToTheDestination()
	{
		Playing(6);
		Drive(6);
		Do("wait 2");
		Assert.True(Up("Civilpkg_1"));
		Drive(8);
		Do("wait 3.1");
		// The first arrival hides the player while the destination camera runs; about 3 s later,
		// the player returns with the next-point message.
		Assert.True(Up("DestinationBoat") && Up("DestinationCamera"));
		Assert.False(Up("Player"));
		Do("wait 3");
		Assert.True(Up("GotoNextPoint_msg") && Up("Player"));
		Do("press NextPointOK");
		Assert.True(Get<Animator>("GotoNextPoint_msg").GetBool("PopUp"));
		Do("hold Brake", "wait 8", "release Brake", "wait 2");
		Drive(8);
		Do("wait 3.1");
		// Only the second arrival completes level 6.
		Assert.Equal(1, PlayerPrefs.GetInt("1_7"));
	}

	[Fact]
	public void EachLevelStartsItsBoardingCountAnew()
	{
		// board_Counter is static, so it outlives a level unless Level resets it.
		AI2Trigerz.board_Counter = 3;
		Level(5);
		Assert.Equal(0, AI2Trigerz.board_Counter);
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextAndOffersItsMenu()
	{
		GameStats stats = Playing(4, 2);
		stats.GameCompleteAnim();
		Assert.Equal(1, PlayerPrefs.GetInt("2_5"));
		Assert.True(Up("DestinationBoat"));
		Assert.False(Up("Player"));
		Do("wait 4.9");
		// The completion menu appears between 4.9 s and 5.1 s after GameCompleteAnim.
		Assert.False(Up("LevelComp"));
		Do("wait 0.2");
		Assert.True(Up("LevelComp"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("ad interstitial shows", Printed);
		Do("press next", "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		// Next stores level 5, one past index 4.
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LevelCompleteReplayAndMainMenuRestartTime()
	{
		Level(1).GameCompleteAnim();
		Do("wait 5.1", "press Replay", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		// Replay stores the level's own index, 1, unlike next, which stores the index plus one.
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(1f, Time.timeScale);
		Level(1).GameCompleteAnim();
		Do("wait 5.1", "press MainMenu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LastLevelShowsTheGameCompleteMenu()
	{
		Playing(9).GameCompleteAnim();
		Assert.True(Up("GameComplete"));
		Assert.False(Up("Player"));
		// With no level after 9, no 1_10 unlock is written.
		Assert.Equal(0, PlayerPrefs.GetInt("1_10"));
		// 251 s passes the 250 s of level 9 without a game over, so the timer no longer ends the
		// game after completion.
		Do("wait 251");
		Assert.False(Up("GameOverMenu"));
		Do("press Replay", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(9, PlayerPrefs.GetInt("level"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeUntilResume()
	{
		GameStats stats = Playing(0);
		Do("press Pause");
		Assert.Contains("ad interstitial shows", Printed);
		Assert.True(Up("PauseMenu"));
		Assert.False(Up("Player_Control") || Up("HUD"));
		float left = stats.TimeLeft;
		Do("wait 2");
		// The timer holds still while the game is paused.
		Assert.Equal(left, stats.TimeLeft);
		Do("press Resume");
		Assert.False(Up("PauseMenu"));
		Assert.True(Up("Steer") && Up("HUD"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseReplayAndMainMenuLeaveTheLevel()
	{
		PlayerPrefs.SetInt("SelectScene", 2);
		Playing(0, 2);
		Do("press Pause", "press Replay", "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Do("press OK", "press Skip", "press Pause", "press MainMenu", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ShownAdIsUsedUpUntilTheNextRequest()
	{
		Playing(0);
		Do("press Pause", "press Resume", "press Pause");
		// The InterstitialAd stub clears loaded on Show, and only LoadAd sets it again, so the
		// second pause finds no ad ready.
		Assert.Contains("Interstitial is not ready yet", Printed);
		Assert.Single(Regex.Matches(Printed, "ad interstitial shows"));
	}

	[Fact]
	public void GameOverMenuLeadsBackToTheMenuOrTheLevel()
	{
		Playing(0);
		Do("hold Race", "release Race", "hold Brake", "wait 5");
		// Debug.LogError adds the "Error: " prefix here; a Damage message found no receiver, which
		// DamageCount supplies in the fire test.
		Assert.Contains("Error: SendMessage Damage has no receiver!", Printed);
		Assert.True(Up("GameOverMenu"));
		Assert.False(Up("Player"));
		Do("press Replay", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Playing(0);
		Get<GameStats>("GameStats").GameOver();
		Do("press MainMenu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AttackMessageOkAnimatesItAway()
	{
		Playing(0);
		Do("wait 40.1", "press activeok");
		Assert.True(Get<Animator>("AttackMsg").GetBool("attackpopup"));
	}

	[Fact]
	public void PassengersWalkJumpAndSwim()
	{
		Playing(0);
		Assert.True(Get<Animation>("MaleCivilian01").IsPlaying("maleJump"));
		GameObject far = new GameObject("Far");
		far.transform.position = new Vector3(0, 0, 30);
		// Walker gives the new object a single waypoint 30 units ahead on z.
		GameObject walker = Walker("FemaleCivilian01", far);
		Do("wait 3");
		Assert.True(Get<WayPoint>("MaleCivilian01").reached);
		Assert.True(Find("MaleCivilian01").transform.position.y < 8);
		// After 3 s, the walker is about 9 units along, roughly 3 units a second.
		Assert.InRange(walker.transform.position.z, 8.5f, 9.5f);
		float y = Find("MaleCivilian01").transform.position.y;
		Walker("FemaleCivilian03(Clone)", far);
		Do("wait 0.5");
		// A second walker under this name makes MaleCivilian01 drop more than 1 unit lower within
		// 0.5 s.
		Assert.True(Find("MaleCivilian01").transform.position.y < y - 1);
		Assert.Null(Find("FemaleCivilian02"));
		Drive(5);
		Do("wait 4");
		Assert.Null(Find("MaleCivilian02"));
		Assert.InRange(Vector3.Distance(Find("MaleCivilian03").transform.position, Boat), 4.9f, 5.2f);
	}

	static GameObject Walker(string name, GameObject point)
	{
		GameObject walker = new GameObject(name);
		walker.AddComponent<Animation>();
		walker.AddComponent<WayPoint>().Points = new[] { point };
		return walker;
	}

	[Fact]
	public void PropsFaceAnimateAndShakeBack()
	{
		Level(0);
		Do("press OK");
		Assert.Equal(0.25f, Get<Animator>("StartPlayer").GetFloat("speed"));
		Vector3 toBoat = Boat - Find("ShipCaptain").transform.position;
		// The captain faces the boat: its forward vector and the unit vector toward the boat match
		// to three decimals.
		Assert.Equal(0f, Vector3.Distance(Find("ShipCaptain").transform.forward, toBoat.normalized), 3);
		Find("Sharks").SetActive(true);
		CameraShake shake = Get<CameraShake>("SharkCamera");
		Vector3 rest = shake.transform.localPosition;
		shake.enabled = true;
		Do("wait 0.5");
		Assert.NotEqual(rest, shake.transform.localPosition);
		Do("wait 0.6");
		// The shake moves the camera off its rest position by 0.5 s and returns it exactly there
		// by 1.1 s.
		Assert.Equal(rest, shake.transform.localPosition);

		GameObject rig = new GameObject("Rig");
		// The rig is inactive while the shake is added and set up, so the shake starts only at
		// SetActive(true), with camTransform and shakeDuration already in place.
		rig.SetActive(false);
		CameraShake one = rig.AddComponent<CameraShake>();
		one.camTransform = new GameObject("Lens").transform;
		one.shakeDuration = 0.5f;
		rig.SetActive(true);
		Do("wait 0.2");
		Assert.NotEqual(Vector3.zero, one.camTransform.localPosition);
		Do("wait 0.5");
		// At 0.7 s after activation, past the 0.5 s duration, the lens is back at zero.
		Assert.Equal(Vector3.zero, one.camTransform.localPosition);
	}

	[Fact]
	public void FireDamagesWhatStaysInItOncePerDelay()
	{
		Playing(0);
		Find("Player").AddComponent<DamageCount>();
		Find("Player").transform.position = new Vector3(0, 0, -16);
		Do("wait 2.5");
		// Standing 2.5 s in the fire at z -16 gives exactly 3 hits, and no game over follows.
		Assert.Equal(3, Get<DamageCount>("Player").hits);
		Assert.False(Up("GameOverMenu"));
	}

	// A line each frame, so that a sound played again on the next frame prints again.
	class FrameLog : MonoBehaviour
	{
		void Update() { Debug.Log("frame"); }
	}

	class DamageCount : MonoBehaviour
	{
		public int hits;
		/// <summary>
		/// This is reached by name through the Damage message and counts each hit.
		/// </summary>
		void Damage(int damage) { hits++; }
	}
}
