/*
 * Plays each game through the host's commands (tap, touch, wait and show) with helpers from the
 * Play base class, then checks the printed lines, the saved prefs and fields of the level's
 * scripts. Waits are in game seconds, so "wait 1.6" is 80 frames of 0.02 seconds each.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	/// <summary>
	/// Picks the first visible object tagged image whose name, read as a number, passes the given
	/// test.
	/// </summary>
	static GameObject Balloon(System.Func<int, bool> number)
	{
		return Application.objects.First(g => g.tag == "image" && g.renderer.enabled && number(int.Parse(g.name)));
	}

	[Fact]
	public void LettersScoreTheTileThatMatchesThePicture()
	{
		Type("tap button_letters\nwait 1.6");
		letters game = Script<letters>("picture");
		string letter = "" + (char)('A' + game.letter_state), right = "tap letter_" + game.letter_order;
		Assert.Contains("sound: " + letter, Type(right + "\n" + right));
		Assert.Equal(2, PlayerPrefs.GetInt("score"));
		Type("wait 1.1");
		string picture = Art("picture").Substring("picture ".Length);
		Assert.Equal(2, game.letter_index);
		Assert.Equal("letter " + picture, Art("letter_" + game.letter_order));
		// letter_order % 3 + 1 always names another tile: order 1 gives 2, 2 gives 3 and 3 gives
		// 1.
		Assert.Contains("sound: error", Type("tap letter_" + (game.letter_order % 3 + 1) + "\nwait 0.1"));
		Assert.Equal(0, score.points);
	}

	[Fact]
	public void LettersIgnoreEarlyTapsAndTurnTheOrderRound()
	{
		Type("tap button_letters\nwait 0.3");
		Assert.DoesNotContain("touched", Type("tap letter_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("whatArray"));
		// A stored order of 4 is expected to come back as 1 when the level is entered again.
		PlayerPrefs.SetInt("whatArray", 4);
		Type("tap button_back\nwait 0.1\ntap button_letters\nwait 0.3");
		Assert.Equal(1, Script<letters>("picture").whatArray);
	}

	[Fact]
	public void LettersReachTheFirstLetterOfTheOrderAfterTheWrap()
	{
		Type("tap button_letters\nwait 1.6");
		letters game = Script<letters>("picture");
		// Twenty-five more correct rounds, each followed by a wait of 1.1 seconds, are expected to
		// bring letter_index back to 0.
		for (int round = 0; round < 25; round++) Type("tap letter_" + game.letter_order + "\nwait 1.1");
		Assert.Equal(0, game.letter_index);
	}

	[Fact]
	public void BalloonWithTheSignsNumberPops()
	{
		Type("tap button_number\nwait 1.5");
		int number = baloons.baloon_state;
		GameObject right = Balloon(n => n == number);
		float y = right.transform.position.y;
		string said = Type("tap " + right.name + "\nwait 0.1");
		Assert.Contains("sound: pop", said);
		Assert.DoesNotContain("wrong !", said);
		Assert.Equal(2, PlayerPrefs.GetInt("score"));
		Assert.False(right.renderer.enabled);
		Assert.True(right.transform.position.y > y);
		// A touch at screen point (5, 5), in the bottom-left corner, must print no '!'.
		Assert.DoesNotContain("!", Type("touch 5 5"));
		GameObject wrong = Balloon(n => n != baloons.baloon_state);
		Assert.Contains("wrong !", Type("tap " + wrong.name));
		Assert.Equal(2, score.points);
		Type("wait 7");
		// A destroyed object compares equal to null, so this holds once the balloon is gone after
		// the 7-second wait.
		Assert.True(right == null);
	}

	[Fact]
	public void PaintingDrawsWithTheChosenColourToolAndPage()
	{
		// 512, 384 is the middle of the 1024 by 768 screen.
		Type("tap button_colors\nwait 0.3\ntouch 512 384\nwait 0.1");
		canvas paint = Script<canvas>("canvas");
		Assert.Equal(paint.color_1, paint.texture.GetPixel(128, 128));
		Assert.Equal(Color.white, paint.texture.GetPixel(3, 3));
		Type("tap color_3\ntap tool_2\ntouch 256 192");
		// Only the chosen colour's button is raised, from the 0.525 where Levels put it to 0.56.
		Assert.All(paint.colorobject, c => Assert.Equal(c == paint.colorobject[2] ? 0.56f : 0.525f, c.transform.position.y));
		Assert.Equal(paint.color_3, paint.texture.GetPixel(66, 66));
		Assert.Equal(Color.white, paint.texture.GetPixel(66, 62));
		// The show picture marks the painted dot as two '#' cells, columns 15 and 16 of 32, in one
		// row.
		Assert.Contains("    ...............##...............", Type("show"));
		Type("tap tool_3\ntouch 256 192");
		Assert.Equal(Color.white, paint.texture.GetPixel(64, 64));
		Type("tap tool_1");
		Assert.Equal(paint.color_3, paint.color);
		Type("tap toR\nwait 0.1");
		Assert.Equal(Color.white, paint.texture.GetPixel(128, 128));
		Assert.Equal("outline 2", Art("image"));
		Assert.True(paint.leftarrow.renderer.enabled);
		Type("tap toL\nwait 0.1");
		Assert.Equal("outline 1", Art("image"));
		Assert.False(paint.leftarrow.renderer.enabled);
	}

	[Fact]
	public void PaintingKeepsThePageWhenTheHiddenLastArrowIsTapped()
	{
		Type("tap button_colors\nwait 0.3");
		canvas paint = Script<canvas>("canvas");
		// Nine taps on toR go from outline 1 to outline 10, the last page; the next tap has
		// nowhere to go and must leave the painting as it is.
		for (int page = 0; page < 9; page++) Type("tap toR");
		Type("touch 512 384");
		Assert.DoesNotContain("Exception", Type("tap toR\nwait 0.1"));
		Assert.Equal(paint.color_1, paint.texture.GetPixel(128, 128));
	}

	[Fact]
	public void ShapesScoreTheSameShapeAndTakeTwoForAnother()
	{
		Type("tap button_shapes\nwait 1.7");
		shapes game = Script<shapes>("shape");
		// Tiles are named by their index, so tapping the name shape_state taps the matching shape.
		string said = Type("tap " + game.shape_state + "\nwait 0.1");
		Assert.Contains("sound: correct", said);
		Assert.Equal(2, PlayerPrefs.GetInt("score"));
		Assert.Equal(game.shape_state, System.Array.IndexOf(new[] { game.material_00, game.material_01, game.material_02, game.material_03, game.material_04, game.material_05, game.material_06, game.material_07, game.material_08, game.material_09, game.material_10, game.material_11 }, game.renderer.material));
		// (shape_state + 1) % 12 always names a different tile; for example, 11 gives 0.
		Assert.Contains("sound: wrong", Type("tap " + (game.shape_state + 1) % 12 + "\nwait 0.1"));
		Assert.DoesNotContain("touched", Type("touch 5 5\nwait 0.1"));
		Assert.Equal(0, score.points);
	}

	[Fact]
	public void ShapesStayQuietInTheLevelsFirstSecond()
	{
		// 0.8 seconds is 40 frames, inside the level's first second, when the correct answer is
		// printed but its sound is not played.
		Type("tap button_shapes\nwait 0.8");
		string said = Type("tap " + Script<shapes>("shape").shape_state + "\nwait 0.1");
		Assert.Contains("correct !", said);
		Assert.DoesNotContain("sound: correct", said);
	}
}
