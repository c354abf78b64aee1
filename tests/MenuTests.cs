// The menu scene.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the menu scene through commands such as press, wait, key and slide, then checks which
/// named objects are active, what PlayerPrefs holds and what was printed. The Play base restarts
/// the program at scene 0 for each test and collects console output in Printed. The tests cover
/// start-up, the timed intro, sound and sensitivity settings, level unlocking by saved keys, and
/// Escape navigation.
/// </summary>
public class MenuTests : Play
{
	[Fact]
	public void StartShowsTheMainMenuWithAdsAndTheSavedSound()
	{
		Assert.True(Up("MainMenu"));
		Assert.False(Up("SinkingShip"));
		Assert.False(Up("LevelManager"));
		Assert.Contains("ad interstitial loaded", Printed);
		// At start the saved sound preference is 1 and the Sound toggle shows it as on.
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Get<Toggle>("Sound").isOn);

		// Reloading scene 0 reads the saved value again, so the toggle is still on.
		StandIn.Load(0);
		Assert.True(Get<Toggle>("Sound").isOn);
	}

	[Fact]
	public void PlayRunsTheIntroThenTheSceneSelect()
	{
		Do("press More", "press Rate", "press Play");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Sample+Games", Printed);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.samplegames.titanic.life.survival", Printed);
		Assert.Contains("play sound", Printed);
		Assert.True(Up("SinkingShip"));
		Assert.False(Up("MainMenu"));
		// The intro lasts five seconds: at 4.9 the scene select is still hidden, and the extra 0.1
		// reaches the five-second mark.
		Do("wait 4.9");
		Assert.False(Up("SceneSlct"));
		Do("wait 0.1");
		Assert.True(Up("SceneSlct"));
	}

	[Fact]
	public void ClickIsSilentWhileSoundIsOff()
	{
		Do("press Sound");
		// One press turns sound off and saves 0. A later press still logs the click but plays no
		// click sound.
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Do("press Play");
		Assert.DoesNotContain("sound click", Printed);
		Assert.Contains("Button Clicked", Printed);
	}

	[Fact]
	public void NightEnablesExactlyTheUnlockedLevels()
	{
		// "2_3" unlocks level 3 of scene 2. "1_5" belongs to scene 1, so it is ignored at night.
		// Level 0 is enabled without any key.
		PlayerPrefs.SetInt("2_3", 1);
		PlayerPrefs.SetInt("1_5", 1);
		Do("press Play", "wait 5", "press night");
		Assert.True(Up("LevelSelection"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectScene"));
		for (int i = 0; i < 10; i++)
		{
			Assert.Equal(i == 0 || i == 3, Get<Button>("Level" + i).interactable);
		}
	}

	[Fact]
	public void LevelButtonLoadsTheLevelThroughItsLoadingScene()
	{
		PlayerPrefs.SetInt("1_2", 1);
		// "1_2" unlocks Level2 in the day scene. The press saves level 2 and goes through
		// LoadingScene1 first. After 0.1 seconds, scene 1 is loaded with Level2 active.
		Do("press Play", "wait 5", "press day", "press Level2");
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Contains("sound level", Printed);
		Assert.Equal("LoadingScene1", Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Up("Level2"));
	}

	[Fact]
	public void LockedLevelAndPressDuringSplashDoNothing()
	{
		// Level1 has no saved key in scene 1, so pressing it loads nothing and plays no sound.
		Do("press Play", "wait 5", "press day", "press Level1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain("sound level", Printed);
		// While splash is active, even the always-open Level0 ignores presses.
		Find("splash").SetActive(true);
		Do("press Level0");
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain("sound level", Printed);
	}

	[Fact]
	public void EscapeStepsBackThenQuits()
	{
		// Escape steps back one screen at a time. Only the third press requests a quit.
		Do("press Play", "wait 5", "press day", "key Escape");
		Assert.True(Up("SceneSlct"));
		Assert.False(Up("LevelSelection"));
		Do("key Escape");
		Assert.True(Up("MainMenu"));
		Assert.False(StandIn.QuitRequested);
		Do("key Escape");
		Assert.True(StandIn.QuitRequested);
	}

	[Fact]
	public void SoundToggleAndSensitivityAreSavedAndUsedInPlay()
	{
		Do("press Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Do("press Sound");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		// The slider value 0.4 is saved as a float. A gameplay level started afterwards reads it
		// into Steer's DecreasingFactor within 0.1 seconds.
		Do("press Settings", "slide Sensitivity 0.4");
		Assert.True(Up("SettingsDialog"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("sensitivity"));
		Do("press Close");
		Assert.False(Up("SettingsDialog"));
		Playing(1);
		Do("wait 0.1");
		Assert.Equal(0.4f, Get<Direction>("Steer").DecreasingFactor);
	}
}
