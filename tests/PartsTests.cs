// The point counter and the object manager, each in the few objects a scene would give it, and
// the purchase handler that the interstitial is handed.
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Registers small scene 1 layouts through StandIn.AddScene, holding only the objects a component
/// needs, and loads them after saving a "level" value. The tests then check PointCounter,
/// ObjectManager and States. Counter runs four seconds of game time, while Manager runs a single
/// frame. The last test uses a full gameplay level to reach the purchase handler through the
/// interstitial ad.
/// </summary>
public class PartsTests : Play
{
	/// <summary>
	/// Wires a Text into PointCounter. After four seconds the returned Text holds the count
	/// reached.
	/// </summary>
	static Text Counter(int level)
	{
		Text count = null;
		StandIn.AddScene(1, "GamePlay", () =>
		{
			GameObject go = new GameObject("Points");
			count = go.AddComponent<Text>();
			go.AddComponent<PointCounter>().CountPoint = count;
		});
		PlayerPrefs.SetInt("level", level);
		StandIn.Load(1);
		StandIn.RunSeconds(4);
		return count;
	}

	[Fact]
	public void PointCounterCountsToTheLevelsGoalThenStopsTime()
	{
		// Level 1's goal is 200. The count reaches it and the time scale drops to 0.
		Text count = Counter(1);
		Assert.Equal("200", count.text);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void PointCounterHasNoGoalOutsideLevelsOneToSix()
	{
		// Level 7 has no goal, so the count stays "0" and time keeps running.
		Text count = Counter(7);
		Assert.Equal("0", count.text);
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// Only P2 is moved, to z 20. With level 2 saved, the boat's z shows whether the matching
	/// position was applied.
	/// </summary>
	static ObjectManager Manager()
	{
		ObjectManager manager = null;
		StandIn.AddScene(1, "GamePlay", () =>
		{
			manager = new GameObject("ObjectManager").AddComponent<ObjectManager>();
			manager.PlayerControll = new GameObject("Controls");
			manager.ObjectivePanel = new GameObject("Objective");
			manager.LevelAsset = new GameObject("Level");
			States states = new GameObject("States").AddComponent<States>();
			states.Player = new GameObject("Player");
			states.levels = new[] { new GameObject("L0"), new GameObject("L1"), new GameObject("L2") };
			states.playerpos = new[] { new GameObject("P0"), new GameObject("P1"), new GameObject("P2") };
			states.playerpos[2].transform.position = new Vector3(0, 0, 20);
		});
		PlayerPrefs.SetInt("level", 2);
		StandIn.Load(1);
		StandIn.Frame();
		return manager;
	}

	[Fact]
	public void ObjectManagerPlayShowsTheLevelAndStatesPlacesTheBoat()
	{
		ObjectManager manager = Manager();
		Assert.True(Up("Objective"));
		Assert.False(Up("Controls") || Up("Level"));
		// "play" swaps the objective for the controls and level, shows only L2, and moves the
		// player to P2.
		manager.Play("play");
		Assert.True(Up("Controls") && Up("Level") && Up("L2"));
		Assert.False(Up("Objective") || Up("L0") || Up("L1"));
		Assert.Equal(20f, Find("Player").transform.position.z);
	}

	[Fact]
	public void StatesKeepsThePlayerOutsidePlayAndOtherButtonsDoNothing()
	{
		ObjectManager manager = Manager();
		// Any other string leaves the objective up. assign_Pos then keeps the player at z 0.
		manager.Play("objective");
		Assert.True(Up("Objective"));
		Find("States").SendMessage("assign_Pos");
		Assert.Equal(0f, Find("Player").transform.position.z);
	}

	[Fact]
	public void PurchaseThroughTheInterstitialFinishesOnlyValidSkus()
	{
		Playing(0);
		InterstitialAd ad = Get<GoogleMobileAdsDemoScript>("admob").interstitial;
		Do("press Pause");
		Assert.Contains("ad interstitial shows", Printed);
		Assert.DoesNotContain("Purchase", Printed);
		// An unknown SKU returns false and prints nothing. Only "android.test.purchased" finishes
		// and is credited.
		Assert.False(ad.Purchase("com.example.coins"));
		Assert.DoesNotContain("Purchase", Printed);
		Assert.True(ad.Purchase("android.test.purchased"));
		Assert.Contains("purchase of android.test.purchased finished", Printed);
		Assert.Contains("Purchase Succeeded! Credit user here.", Printed);
	}
}
