/*
 * Runs a tapping game in which this object shows a random colour and the player taps the balloon
 * whose numeric name matches it. Generate stores the colour in the static baloon_state and sets
 * this object's material. Update raycasts the first touch and, on release over a balloon tagged
 * image, compares its name with that state. On a match it picks a new colour and starts Explode,
 * which scores the hit and bursts the tapped balloon.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class baloons : MonoBehaviour
{
	public RaycastHit hit;
	public GameObject touchedButton;
	/// <summary>
	/// Static, so every instance of this class shares the current target colour index, 0 to 9.
	/// </summary>
	[System.NonSerialized][HideInInspector]	static public int baloon_state;
	public int touch_state; // ona boja baloona koja se diranjem izbacuje iz donje konternve
	public Material material_00;
	public Material material_01;
	public Material material_02;
	public Material material_03;
	public Material material_04;
	public Material material_05;
	public Material material_06;
	public Material material_07;
	public Material material_08;
	public Material material_09;
	public Material material_10;
	public Material material_11;
	public GameObject R;
	public GameObject L;
	public GameObject M;
	[System.NonSerialized][HideInInspector]	static public GameObject baloon_1;
	[System.NonSerialized][HideInInspector]	static public GameObject baloon_2;
	[System.NonSerialized][HideInInspector]	static public GameObject baloon_3;
	/// <summary>
	/// Burst materials indexed by a balloon's numeric name, so they need an entry for each name in
	/// use.
	/// </summary>
	public Material[] exploded=new Material[10];
	public AudioClip baloon_sound;
	public int baloonSoundBool;
	
	public void Start()
	{
		Generate();
	}
	public void Update()
	{
		if(iPhoneInput.touchCount>=0)
		{
			// With no touch, touch keeps its default phase, which is not Ended, so no release is
			// judged this frame.
			iPhoneTouch touch=default(iPhoneTouch);
			Ray ray=default(Ray);
			if(iPhoneInput.touches.Length>0)
		        {
		         touch=iPhoneInput.touches[0];
		         ray=Camera.main.ScreenPointToRay(touch.position);
		        }
		    
		    if (Physics.Raycast (ray,out hit,60))
		        touchedButton = hit.transform.gameObject;
		        
		        
		    // touchedButton keeps the last hit object between frames, so a release is judged only
		    // when this frame's ray hit it.
		    if(touch.phase==iPhoneTouchPhase.Ended&&hit.transform!=null&&touchedButton.tag=="image")
		    {
		    // Balloons tagged image need integer names such as 3, because Convert.ToInt32 throws
		    // on anything else.
		    touch_state= System.Convert.ToInt32(touchedButton.name);
		    if(touch_state==baloon_state)
		    		{
		    		Debug.Log("correct !");
		    		// Generate runs before Explode, so the target colour changes at once while the
		    		// burst plays.
		    		Generate();
		    		StartCoroutine("Explode");
		    		}
			else if(touch_state!=baloon_state)
		    		{
		    		Debug.Log("wrong !");
		    		}
		    }
		}
	}
	
	public void Generate()
	{
		Resources.UnloadUnusedAssets();
		// The integer overload excludes the upper bound, so the state is 0 to 9 and exactly one
		// line below matches.
		baloon_state=Random.RandomRange(0,10);
		if(baloon_state==0){renderer.material=material_00;}
		if(baloon_state==1){renderer.material=material_01;}
		if(baloon_state==2){renderer.material=material_02;}
		if(baloon_state==3){renderer.material=material_03;}
		if(baloon_state==4){renderer.material=material_04;}
		if(baloon_state==5){renderer.material=material_05;}
		if(baloon_state==6){renderer.material=material_06;}
		if(baloon_state==7){renderer.material=material_07;}
		if(baloon_state==8){renderer.material=material_08;}
		if(baloon_state==9){renderer.material=material_09;}
		Debug.Log(baloon_state);
	}
	
	public IEnumerator Explode()
	{
		// Kept here, as a tap during the wait below can set touchedButton to another object.
		GameObject baloon=touchedButton;
		if(touchedButton)
		{
		// Each correct tap adds 2 points and asks the object named scoreBoard to refresh its
		// display.
		score.points+=2;
		GameObject.Find("scoreBoard").SendMessage("UpdateScore");
		audio.PlayOneShot(baloon_sound);
		touchedButton.renderer.material=exploded[touch_state];
		// The collider goes off at once so the same balloon cannot be tapped again during the 0.07
		// second wait.
		touchedButton.collider.enabled=false;
		Vector3 scale=touchedButton.transform.localScale;
		// Squashes the balloon to 0.167 high for the burst frame before it is hidden.
		scale.y=0.167f;
		touchedButton.transform.localScale=scale;
		yield return new WaitForSeconds(0.07f);
		}
		baloon.renderer.enabled=false;
		baloon.collider.enabled=false;
	}
}
