/*
 * Runs a letter-matching round. This object's renderer shows a picture, and the three tiles
 * letter_1 to letter_3 show one matching letter and two others. Start advances a per-device
 * counter that picks one of four letter sequences, then GenerateInit sets up the first round.
 * Update turns a released touch into a tile number and compares it with letter_order. A match runs
 * Generate, which rewards the player, plays the letter's sound and lays out the next round; a miss
 * costs two points in the static score.points, which is saved by messaging "scoreBoard".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class letters : MonoBehaviour {

	public RaycastHit hit;
	public GameObject touchedButton;
	/// <summary>
	/// Index into letters_array, images_array and audio_array for the letter being asked for.
	/// </summary>
	public int letter_state;
	public int touch_state;
	public Material buffer;
	/// <summary>
	/// Tile number, 1 to 3, that holds the correct letter; 0 means no round is open.
	/// </summary>
	public int letter_order;
	public int letter_other1;
	public int letter_other2;
	public int letter_counter;
	public GameObject letter_U;
	public GameObject letter_M;
	public GameObject letter_B;
	public Material[] letters_array = new Material[30];
	public Material[] images_array = new Material[30];
	public AudioClip[] audio_array = new AudioClip[30];
	public AudioClip error;
	
	public int[] random_array_1 = new int[30];
	public int[] random_array_2 = new int[30];   
	public int[] random_array_3 = new int[30];   
	public int[] random_array_4 = new int[30];   
	
	public int[] English_array_1 = new int[] { 1,3,5,11,9,7,13,15,19,17,21,23,25,2,4,6,8,22,20,14,16,18,12,10,0,24 };
	public int[] English_array_2 = new int[] { 20,14,16,15,19,17,21,23,18,12,10,0,24,1,3,5,11,9,7,13,25,2,4,6,8,22 };
	public int[] English_array_3 = new int[] { 9,2,13,8,6,22,20,14,16,0,12,10,18,24,1,3,5,11,25,7,4,15,19,17,21,23 };
	public int[] English_array_4 = new int[] { 3,5,11,25,7,4,15,9,2,13,8,6,22,14,16,0,12,20,19,17,21,23,10,18,24,1 };
	
	public int which_order;
	public int letter_index;
	/// <summary>
	/// Which sequence is used, 1 to 4; any other value leaves letter_state unchanged in both
	/// generators.
	/// </summary>
	public int whatArray;
	
	public void Start () 
	{
		whatArray = PlayerPrefs.GetInt("whatArray");
		if (whatArray == 0){PlayerPrefs.SetInt("whatArray", 0);}
		// The stored value cycles through 1 to 4 across launches: a stored 4 is reset to 0 and
		// then raised to 1, and the default 0 on a first launch also becomes 1.
		if(whatArray > 3){PlayerPrefs.SetInt("whatArray", 0);}
		PlayerPrefs.SetInt("whatArray" , PlayerPrefs.GetInt("whatArray")+1);
		whatArray = PlayerPrefs.GetInt("whatArray");
		Debug.Log("wA " + whatArray);
		
		
		letter_U = GameObject.Find("letter_1");
		letter_M = GameObject.Find("letter_2");
		letter_B = GameObject.Find("letter_3");	
		StartCoroutine(GenerateInit());
	}
	
	public void Update () 
	{
	
	
		if (iPhoneInput.touchCount >= 0) 
		{
			iPhoneTouch touch = default(iPhoneTouch); 
			Ray ray = default(Ray); 
			if(iPhoneInput.touches.Length > 0)  
			{ 
				touch = iPhoneInput.touches[0];   
				ray = Camera.main.ScreenPointToRay(touch.position); 
			}	
			
			// A hit keeps touchedButton set from an earlier frame, so a release is judged only when
			// this frame's ray struck something.
			if (Physics.Raycast (ray, out hit, 60))   
			{   
				touchedButton = hit.transform.gameObject;   
			}
			
			
			if (touch.phase == iPhoneTouchPhase.Ended && hit.transform != null)	{	
				// touch_state keeps its previous value if the touched object has none of these
				// three names.
				if (touchedButton.name == "letter_1")   {touch_state = 1;}
				if (touchedButton.name == "letter_2")   {touch_state = 2;}
				if (touchedButton.name == "letter_3")   {touch_state = 3;}		
				Debug.Log("touch_state = " + touch_state);
				
				
				// The 1.5 second gate uses time since the game started, not since this scene
				// loaded. letter_order is 0 while Generate sets up the next round.
				if (touchedButton.tag == "image" && Time.time > 1.5f && letter_order > 0)
				{
					Debug.Log("touched");
					
					if (touch_state == letter_order)
					{
						Debug.Log("correct !");
						StartCoroutine(Generate());
					}
					else if (touch_state != letter_order)
					{
						// A miss only costs points; letter_order stays the same, so the same round
						// can be tried again.
						score.points -= 2;
						GameObject.Find("scoreBoard").SendMessage("UpdateScore");
						Debug.Log("wrong !");	
						audio.PlayOneShot(error);
					}
				}
			}
		}
	}
	
	
	
	public IEnumerator Generate()
	{
		letter_order = 0;
		score.points += 2;
		GameObject.Find("scoreBoard").SendMessage("UpdateScore");
		animation.Play();
		// letter_state still holds the letter just answered here, so its sound plays at a volume
		// scale of 3 before the next letter is picked.
		audio.PlayOneShot(audio_array[letter_state],3);
		yield return new WaitForSeconds(1);
		Resources.UnloadUnusedAssets();
		// GenerateInit has already moved letter_index to 1, so the first correct answer moves it
		// to 2 and reads element 2 of the chosen sequence.
		letter_index ++;
		Debug.Log(letter_index);
		// letter_index goes up before the lookup, so the wrap below sets it to -1 and the round
		// after element 25 reads element 0.
		if(whatArray == 1){letter_state = English_array_1[letter_index];}
		if(whatArray == 2){letter_state = English_array_2[letter_index];}
		if(whatArray == 3){letter_state = English_array_3[letter_index];}
		if(whatArray == 4){letter_state = English_array_4[letter_index];}
		
		if (letter_index >24){letter_index = -1;}
		// Random.RandomRange with ints returns 0 to 24, so the other letters never use index 25,
		// though the sequences can.
		letter_other1 = Random.RandomRange(0,25);
		letter_other2 = Random.RandomRange(0,25);
		
		
		// Each of the two passes re-rolls the asked letter, replacing the sequence value, if it
		// equals another letter, and re-rolls the second other letter if the two others match.
		if (letter_state == letter_other1){letter_state = Random.RandomRange(0,25);}
		if (letter_state == letter_other2){letter_state = Random.RandomRange(0,25);}
		if (letter_other1 == letter_other2){letter_other2 = Random.RandomRange(0,25);}
		
		
		if (letter_state == letter_other1){letter_state = Random.RandomRange(0,25);}
		if (letter_state == letter_other2){letter_state = Random.RandomRange(0,25);}
		if (letter_other1 == letter_other2){letter_other2 = Random.RandomRange(0,25);}
		
		
		// Random.Range(1,4) gives 1, 2 or 3, the tile that gets the asked letter; for 2, letter_2
		// shows it and a tap on letter_2 sets touch_state to 2, which matches.
		letter_order = Random.Range (1,4);		
		if (letter_order == 1){letter_U.renderer.material = letters_array[letter_state]; letter_M.renderer.material = letters_array[letter_other1]; letter_B.renderer.material = letters_array[letter_other2];}
		if (letter_order == 2){letter_U.renderer.material = letters_array[letter_other1]; letter_M.renderer.material = letters_array[letter_state]; letter_B.renderer.material = letters_array[letter_other2];}
		if (letter_order == 3){letter_U.renderer.material = letters_array[letter_other1]; letter_M.renderer.material = letters_array[letter_other2]; letter_B.renderer.material = letters_array[letter_state];}
		
		renderer.material = images_array[letter_state];
	}
	
	
	/// <summary>
	/// Sets up the first round like Generate but without scoring, sound or animation, reading
	/// random_array_1 to random_array_4 instead of the English sequences; called from Start, it
	/// moves letter_index from 0 to 1, so element 1 is read.
	/// </summary>
	public IEnumerator GenerateInit()
	{
		yield return new WaitForSeconds(0.01f);
		Resources.UnloadUnusedAssets();
		letter_index ++;
		Debug.Log(letter_index);
		
		if(whatArray == 1){letter_state = random_array_1[letter_index];}
		if(whatArray == 2){letter_state = random_array_2[letter_index];}
		if(whatArray == 3){letter_state = random_array_3[letter_index];}
		if(whatArray == 4){letter_state = random_array_4[letter_index];}
		
		if (letter_index >26){letter_index = 0;}
		letter_other1 = Random.RandomRange(0,25);
		letter_other2 = Random.RandomRange(0,25);
		
		if (letter_state == letter_other1){letter_state = Random.RandomRange(0,25);}
		if (letter_state == letter_other2){letter_state = Random.RandomRange(0,25);}
		if (letter_other1 == letter_other2){letter_other2 = Random.RandomRange(0,25);}
		
		
		if (letter_state == letter_other1){letter_state = Random.RandomRange(0,25);}
		if (letter_state == letter_other2){letter_state = Random.RandomRange(0,25);}
		if (letter_other1 == letter_other2){letter_other2 = Random.RandomRange(0,25);}
		
		
		
		letter_order = Random.Range (1,4);		
		if (letter_order == 1){letter_U.renderer.material = letters_array[letter_state]; letter_M.renderer.material = letters_array[letter_other1]; letter_B.renderer.material = letters_array[letter_other2];}
		if (letter_order == 2){letter_U.renderer.material = letters_array[letter_other1]; letter_M.renderer.material = letters_array[letter_state]; letter_B.renderer.material = letters_array[letter_other2];}
		if (letter_order == 3){letter_U.renderer.material = letters_array[letter_other1]; letter_M.renderer.material = letters_array[letter_other2]; letter_B.renderer.material = letters_array[letter_state];}
		
		renderer.material = images_array[letter_state];
	}
	
	
}
