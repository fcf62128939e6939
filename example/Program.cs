/*
 * Drives the game from text. Begin clears the world, registers the levels, queues level 0 and runs
 * one frame, so the menu is built and its scripts are started. Run then turns each input line into
 * frames until the input ends or the game quits. Time moves only through frames, each 0.02 seconds
 * of game time. Every touch or key is set before the frames that should see it and cleared after
 * them.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

// The host's part: loads level 0, runs the frame loop and feeds it the touches and keys typed on
// standard input, one command a line.
public static class Program
{
	public static void Main()
	{
		Begin();
		Run(Console.In);
	}

	public static void Begin()
	{
		Application.Reset();
		Application.levels = Levels.all;
		Application.LoadLevel(0);
		Application.Frame();
	}

	public static void Run(TextReader input)
	{
		string line;
		while (!Application.quitting && (line = input.ReadLine()) != null) Command(line.Trim().Split(' '));
	}

	static void Command(string[] word)
	{
		float x, y;
		KeyCode key;
		// A tap goes through the same screen point and raycast as a real touch, so it reaches
		// whatever collider lies nearest in front at that spot, which need not be the named
		// object. An unknown name falls through to the usage line.
		GameObject target = word.Length == 2 && word[0] == "tap" ? GameObject.Find(word[1]) : null;
		if (target != null)
		{
			Vector3 p = Camera.main.WorldToScreenPoint(target.transform.position);
			Touch(p.x, p.y);
		}
		else if (word.Length == 3 && word[0] == "touch" && Number(word[1], out x) && Number(word[2], out y)) Touch(x, y);
		else if (word.Length == 2 && word[0] == "key" && Enum.TryParse(word[1], out key))
		{
			// The key is down for exactly one frame, so GetKeyDown is true in one round of Update
			// only.
			Input.keysDown.Add(key);
			Frames(1);
			Input.keysDown.Clear();
		}
		else if (word.Length == 2 && word[0] == "wait" && Number(word[1], out x)) Frames((int)Math.Round(x / Application.step));
		else if (word.Length == 1 && word[0] == "show") Show();
		else Console.WriteLine("usage: tap NAME | touch X Y | key Escape | wait SECONDS | show");
	}

	/// <summary>
	/// Numbers are parsed with the invariant culture, so "1.6" reads as one point six whatever the
	/// machine's locale.
	/// </summary>
	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// Down on one frame, up on the next.
	static void Touch(float x, float y)
	{
		foreach (iPhoneTouchPhase phase in new[] { iPhoneTouchPhase.Began, iPhoneTouchPhase.Ended })
		{
			iPhoneInput.touches = new[] { new iPhoneTouch { position = new Vector2(x, y), phase = phase } };
			Frames(1);
		}
		// The touches are cleared afterwards so that later frames, such as those of a wait, see no
		// touch.
		iPhoneInput.touches = new iPhoneTouch[0];
	}

	static void Frames(int count)
	{
		// The loop stops as soon as a script quits: "wait 1.6" asks for 80 frames but runs none
		// after Application.Quit.
		for (int i = 0; i < count && !Application.quitting; i++) Application.Frame();
	}

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevel);
		foreach (GameObject g in Application.objects)
		{
			Renderer r = g.renderer;
			TextMesh text = g.GetComponent<TextMesh>();
			if (r != null && r.enabled) Console.WriteLine("  " + g.name + ": " + (r.material == null ? "-" : r.material.name));
			if (text != null) Console.WriteLine("  " + g.name + " says " + text.text);
			if (g.animation != null && g.animation.isPlaying) Console.WriteLine("  " + g.name + " is playing");
			if (r != null && r.enabled && r.material != null && r.material.mainTexture != null) Picture(r.material.mainTexture);
		}
	}

	// A coarse picture, 32 by 16 cells, top row first: '#' where a cell holds a pixel that is not
	// white.
	static void Picture(Texture2D texture)
	{
		// A 256 by 256 texture gives cells of 8 by 16 pixels. A texture narrower than 32 pixels
		// gives w = 0, and then every cell prints as '.'.
		int w = texture.width / 32, h = texture.height / 16;
		for (int row = 15; row >= 0; row--)
		{
			char[] cells = new char[32];
			for (int col = 0; col < 32; col++)
			{
				cells[col] = '.';
				// One pixel that is not exactly white, including a pixel that was never set, is
				// enough to mark the whole cell.
				for (int y = row * h; y < (row + 1) * h; y++)
					for (int x = col * w; x < (col + 1) * w; x++)
						if (texture.GetPixel(x, y) != Color.white) cells[col] = '#';
			}
			Console.WriteLine("    " + new string(cells));
		}
	}
}
