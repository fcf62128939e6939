/*
 * Drives the menu scene through the Play helper by typing tap, wait, key, touch and show commands
 * and checking the loaded level, renderer state, material names, music volume, saved prefs and
 * printed output. Each test begins from the fresh start that the Play constructor makes.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void ButtonsOpenTheGamesAndBackReturnsToTheOneMenu()
	{
		// Kept so the test can check that the round trips below reuse this instance and leave only
		// one Persistant object.
		persistant keeper = persistant.GetInstance();
		string[] buttons = { "button_letters", "button_number", "button_colors", "button_shapes" };
		for (int level = 1; level <= 4; level++)
		{
			Type("tap " + buttons[level - 1]);
			// The tap alone does not change the level; the switch shows only after the 0.6 wait.
			Assert.Equal(0, Application.loadedLevel);
			Type("wait 0.6");
			Assert.Equal(level, Application.loadedLevel);
			Type("tap button_back\nwait 0.1");
			Assert.Equal(0, Application.loadedLevel);
		}
		// Restart zeroes this counter, so the 4 comes only from the four round trips above.
		Assert.Equal(4, score.transitions);
		Assert.Contains("notification is playing", Type("show"));
		Assert.Same(keeper, persistant.GetInstance());
		Assert.Single(Application.objects, g => g.name == "Persistant");
		Assert.Single(Application.objects, g => g.name == "scoreBoard");
	}

	[Fact]
	public void EscapeLeavesAGameClosesTheInfoAndThenQuits()
	{
		Type("tap button_shapes\nwait 0.6\nkey Escape\nwait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Application.quitting);
		Type("tap button_info\nwait 0.1\nkey Escape\nwait 0.1");
		Assert.False(GameObject.Find("main_info").renderer.enabled);
		Assert.False(Application.quitting);
		Type("key Escape\nshow");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void InfoButtonShowsAndHidesThePanel()
	{
		Type("tap button_info\nwait 0.1");
		Assert.True(GameObject.Find("main_info").renderer.enabled);
		Assert.Equal("back", Art("button_info"));
		Type("tap button_info\nwait 0.1");
		Assert.False(GameObject.Find("main_info").renderer.enabled);
		Assert.Equal("info", Art("button_info"));
	}

	[Fact]
	public void SoundButtonMutesTheMusicInEveryLevel()
	{
		AudioSource music = Script<AudioSource>("Persistant");
		// The touches before and after the audio tap check that stray touches print no exception.
		Assert.DoesNotContain("Exception", Type("touch 5 5\ntap ButtonAudio\nwait 0.1\ntouch 5 5\nwait 0.1"));
		Assert.Equal(0, music.volume);
		Assert.Equal("Speaker000", Art("ButtonAudio"));
		Type("tap button_number\nwait 0.3");
		Assert.Equal("Speaker000", Art("ButtonAudio"));
		Type("tap ButtonAudio\nwait 0.1");
		Assert.Equal(0.45f, music.volume);
		Assert.Equal("Speaker100", Art("ButtonAudio"));
	}

	[Fact]
	public void CloudAsksTheAdServiceForAnAd()
	{
		Assert.Contains("an ad was asked for", Type("tap cloud"));
	}

	[Fact]
	public void ScoreIsShownClampedAndKeptForTheNextStart()
	{
		// The score is saved before Restart so that the new start reads it.
		PlayerPrefs.SetInt("score", 3);
		Restart();
		Assert.Contains("scoreBoard says 3", Type("show"));
		Type("tap button_shapes\nwait 0.6");
		// Adding one and wrapping modulo 12 picks a shape that is not the current one, so 11 gives
		// 0. Tapping it twice lowers the score from 3 but not below 0.
		int wrong = (Script<shapes>("shape").shape_state + 1) % 12;
		Type("tap " + wrong + "\ntap " + wrong + "\nwait 0.1");
		Assert.Equal(0, score.points);
		Assert.Equal(0, PlayerPrefs.GetInt("score"));
		Assert.Contains("scoreBoard says 0", Type("show"));
	}
}
