/*
 * Builds the scene of each level in code. Application.Load calls the entry of all at the level's
 * index after it has removed every object that is not marked to be kept. Each builder starts with
 * Common and then adds its own objects. Make gives every object a renderer and, by default, a box
 * collider sized by its scale, so position, scale and the collider flag decide what a tap reaches.
 * Script fields are filled directly or, where a script keeps a row of numbered fields, by name
 * through Set. Materials and clips carry only a name, and that name is what the host's show
 * command prints.
 */
using System;
using UnityEngine;

// Levels 0 to 4, numbered as persistant numbers them, each built in code with the objects, names,
// tags and Inspector values that the scripts look up. Art and sounds are blank placeholders named
// after what they show.
public static class Levels
{
	/// <summary>
	/// The index in this array is the level number: Program.Begin hands the array to
	/// Application.levels and loads index 0, so the menu must stay first.
	/// </summary>
	public static readonly Action[] all = { Menu, Letters, Numbers, Painting, Shapes };

	/// <summary>
	/// No texture is set, so the show command prints the name alone and draws no picture for it.
	/// </summary>
	static Material Art(string name) { return new Material { name = name }; }
	static AudioClip Sound(string name) { return new AudioClip { name = name }; }

	// Sets an Inspector value that the script holds in one of a row of numbered fields.
	static void Set(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }

	// A placeholder with a renderer and, unless told otherwise, a box collider.
	static GameObject Make(string name, float x, float y, float z, float w, float h, Material art, bool collider = true)
	{
		GameObject g = new GameObject(name);
		// The z value decides which box a tap meets first: the ray starts at the camera's z of -10
		// and runs toward +z, so of two overlapping colliders the one with the smaller z is hit.
		g.transform.position = new Vector3(x, y, z);
		// The scale is also the collider's size: a 0.2 by 0.2 button at x 1.35 takes taps from x
		// 1.25 to 1.45, and the depth of 0.1 spans 0.05 on either side of z.
		g.transform.localScale = new Vector3(w, h, 0.1f);
		g.AddComponent<Renderer>().material = art;
		if (collider) g.AddComponent<Collider>();
		return g;
	}

	// What every level has: the camera, the sound button, in the games the back button, and a
	// background with no collider, so a tap beside the buttons hits nothing.
	static GameObject Common(bool back)
	{
		GameObject camera = new GameObject("Main Camera");
		// Camera.main looks the camera up by this tag, and the host's tap command projects its
		// target through Camera.main, so without the tag Camera.main is null.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<aspect>();
		Make("ButtonAudio", 1.35f, 0.85f, -1, 0.2f, 0.2f, Art("Speaker100"));
		if (back) Make("button_back", -1.35f, 0.85f, -1, 0.2f, 0.2f, Art("back"));
		// The background is returned so that the menu can put its mesh and its vertex_colors
		// script on it; the games ignore it.
		return Make("background", 0, 0, 5, 4, 3, Art("background"), false);
	}

	static void Menu()
	{
		GameObject background = Common(false);
		// This mesh has fourteen vertices, all at the origin, and no colours, because Mesh starts
		// with an empty colour array.
		background.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new Vector3[14] };
		background.AddComponent<vertex_colors>();

		// Only the menu builds this object, and Application.Load removes every object not marked
		// with DontDestroyOnLoad, so it reaches the games only if it gets marked that way.
		persistant keeper = new GameObject("Persistant").AddComponent<persistant>();
		keeper.back = Art("back");
		keeper.info = Art("info");
		keeper.Speaker100 = Art("Speaker100");
		keeper.Speaker000 = Art("Speaker000");
		// ButtonAudio is found here rather than made because Common has already built it; called
		// before Common, Find would give null.
		keeper.ButtonAudio = GameObject.Find("ButtonAudio");
		keeper.gameObject.AddComponent<AudioSource>().volume = 0.45f;
		keeper.gameObject.AddComponent<ChartBoostManager>();
		keeper.gameObject.AddComponent<ChartboostPersistentObject>();
		keeper.gameObject.AddComponent<AdService>();

		GameObject board = new GameObject("scoreBoard");
		board.AddComponent<TextMesh>();
		// scoreText points back at this same object, which carries the TextMesh whose text the
		// show command prints.
		board.AddComponent<score>().scoreText = board;

		Make("button_info", 1.35f, -0.85f, -1, 0.2f, 0.2f, keeper.info);
		GameObject panel = Make("main_info", 0, 0, -0.5f, 2.4f, 1.6f, Art("about"));
		// The panel sits at z -0.5, in front of the game buttons at z 0, so with its collider on
		// it would take the taps meant for them; its renderer and collider both start off.
		panel.renderer.enabled = false;
		panel.collider.enabled = false;
		string[] games = { "button_letters", "button_number", "button_colors", "button_shapes" };
		// The four buttons sit at x -1.05, -0.35, 0.35 and 1.05, and Substring(7) drops "button_",
		// so button_number gets the art "number".
		for (int i = 0; i < 4; i++) Make(games[i], -1.05f + 0.7f * i, 0, 0, 0.6f, 0.6f, Art(games[i].Substring(7))).AddComponent<Animation>();
		Make("cloud", 0, 0.7f, 0, 0.8f, 0.3f, Art("cloud"));
		// With no collider the notification never takes a tap. Its clip is registered by name
		// because the Animation indexer throws for a name that was never added.
		GameObject note = Make("notification", 0, -0.7f, 0, 1, 0.25f, Art("facebook"), false);
		note.AddComponent<Animation>().AddClip("facebook_anim");
		note.AddComponent<notification>();
	}

	static void Letters()
	{
		Common(true);
		// The picture starts with no material, which the show command prints as "-", until a
		// script gives it one.
		GameObject picture = Make("picture", 0, 0.4f, 0, 0.7f, 0.7f, null);
		picture.AddComponent<Animation>();
		picture.AddComponent<AudioSource>();
		letters game = picture.AddComponent<letters>();
		game.letters_array = new Material[26];
		game.images_array = new Material[26];
		game.audio_array = new AudioClip[26];
		for (int i = 0; i < 26; i++)
		{
			// For i = 2 this is "C", which gives the art "letter C" and "picture C" and the clip
			// "C"; the three arrays share one index per letter.
			string letter = "" + (char)('A' + i);
			game.letters_array[i] = Art("letter " + letter);
			game.images_array[i] = Art("picture " + letter);
			game.audio_array[i] = Sound(letter);
		}
		game.error = Sound("error");
		// The tiles letter_1 to letter_3 sit at x -0.8, 0 and 0.8, and the tests tap them by these
		// names.
		for (int i = 1; i <= 3; i++) Make("letter_" + i, -1.6f + 0.8f * i, -0.5f, 0, 0.5f, 0.5f, null).tag = "image";
	}

	static void Numbers()
	{
		Common(true);
		GameObject sign = Make("sign", 0, 0.75f, 0, 0.4f, 0.3f, null);
		sign.AddComponent<AudioSource>();
		baloons game = sign.AddComponent<baloons>();
		game.baloon_sound = Sound("pop");
		GameObject[] templates = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// For i = 3 this sets material_03 to the art "3".
			Set(game, "material_0" + i, Art("" + i));
			// exploded is not allocated here, so the script must already hold ten slots in it when
			// it is added.
			game.exploded[i] = Art("burst " + i);
			// These ten are built outside the level, so they are never updated, found or hit, and
			// only their copies take part. A copy keeps the tag, the scale and the components set
			// below.
			templates[i] = new GameObject("" + i, false);
			templates[i].tag = "image";
			templates[i].transform.localScale = new Vector3(0.3f, 0.28f, 0.1f);
			templates[i].AddComponent<Renderer>().material = Art("balloon " + i);
			templates[i].AddComponent<Collider>();
			templates[i].AddComponent<baloon_up>().freq = 2;
		}
		string[] points = { "-L", "-M", "-R" };
		for (int p = 0; p < 3; p++)
		{
			GameObject point = new GameObject(points[p]);
			// There are three spawn points at y -0.8 and x -0.9, 0 and 0.9, and each gets all ten
			// templates as b0 to b9.
			point.transform.position = new Vector3(-0.9f + 0.9f * p, -0.8f, 0);
			make_baloons maker = point.AddComponent<make_baloons>();
			maker.delay = 1;
			maker.freq = 2;
			for (int i = 0; i < 10; i++) Set(maker, "b" + i, templates[i]);
		}
	}

	static void Painting()
	{
		Common(true);
		canvas paint = Make("canvas", 0, 0, 1, 3, 2, Art("paper"), false).AddComponent<canvas>();
		string[] names = { "red", "orange", "yellow", "green", "cyan", "blue", "purple", "pink", "brown" };
		Color[] colors = { new Color(1, 0, 0), new Color(1, 0.5f, 0), new Color(1, 1, 0), new Color(0, 0.8f, 0), new Color(0, 1, 1), new Color(0, 0, 1), new Color(0.5f, 0, 0.5f), new Color(1, 0.6f, 0.8f), new Color(0.5f, 0.3f, 0.1f) };
		paint.colorobject = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			// The buttons are numbered from 1 while the array counts from 0, so colorobject[2] is
			// color_3; x runs from -1.2 to 1.2 in steps of 0.3.
			paint.colorobject[i] = Make("color_" + (i + 1), -1.2f + 0.3f * i, 0.525f, 0, 0.25f, 0.25f, Art(names[i]));
			Set(paint, "color_" + (i + 1), colors[i]);
		}
		paint.blank = paint.color_eraser = Color.white;
		paint.brush = 1;
		// This must come after the loop, because the loop is what fills color_1; placed before it,
		// color would get the field's default value.
		paint.backToColor = paint.color = paint.color_1;
		for (int i = 1; i <= 3; i++)
		{
			Make("tool_" + i, -1.35f, 0.5f - 0.3f * i, 0, 0.2f, 0.2f, Art("tool " + i));
			// Each frame sits behind its tool at z 0.5 with no collider, so taps still reach the
			// tool. Only rect1 is shown at first, which matches brush 1.
			GameObject frame = Make("rect" + i, -1.35f, 0.5f - 0.3f * i, 0.5f, 0.26f, 0.26f, Art("frame"), false);
			frame.renderer.enabled = i == 1;
			Set(paint, "rect" + i, frame);
		}
		paint.leftarrow = Make("toL", -1.35f, -0.8f, 0, 0.2f, 0.2f, Art("left arrow"));
		paint.rightarrow = Make("toR", 1.35f, -0.8f, 0, 0.2f, 0.2f, Art("right arrow"));
		paint.strokes = new Material[10];
		// There are ten outline pages, outline 1 to outline 10.
		for (int i = 0; i < 10; i++) paint.strokes[i] = Art("outline " + (i + 1));
		// At z 0.5 the outline lies in front of the paper at z 1. Neither the outline nor the
		// canvas has a collider.
		Make("image", 0, 0, 0.5f, 3, 2, paint.strokes[0], false).AddComponent<drawing_plates>();
	}

	static void Shapes()
	{
		Common(true);
		string[] names = { "circle", "square", "triangle", "star", "heart", "oval", "diamond", "rectangle", "pentagon", "hexagon", "crescent", "cross" };
		GameObject shown = Make("shape", 0, 0.45f, 0, 0.6f, 0.6f, null);
		shown.AddComponent<Animation>();
		shown.AddComponent<AudioSource>();
		shapes game = shown.AddComponent<shapes>();
		game.correct = Sound("correct");
		game.wrong = Sound("wrong");
		for (int i = 0; i < 12; i++)
		{
			// ToString("00") pads the number, so i = 7 sets material_07 and i = 11 sets
			// material_11.
			Set(game, "material_" + i.ToString("00"), Art(names[i]));
			// This makes two rows of six answer tiles named 0 to 11. The x values run from -1.25
			// to 1.25 in steps of 0.5, the first six sit at y -0.3 and the rest at -0.75, and each
			// tile's name is its shape's index.
			Make("" + i, -1.25f + 0.5f * (i % 6), i < 6 ? -0.3f : -0.75f, 0, 0.4f, 0.4f, Art(names[i])).tag = "image";
		}
	}
}
