/*
 * Keeps one menu controller alive across scene loads and handles its input. Awake keeps the first
 * instance and destroys later copies. OnLevelWasLoaded records the scene index and re-finds the
 * speaker button, whose icon Update keeps in line with speakerState. Update maps Escape and
 * released touches to actions: toggling mute, the info panel, loading scenes 0 to 4 and an ad
 * broadcast. Most of this work is done in coroutines started by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class persistant : MonoBehaviour {
	
	public RaycastHit hit;
	
	
	public int info_status;
	public GameObject touchedButton;
	
	public Material back;
	public Material info;
	
	public Material Speaker100;
	public Material Speaker000;
	
	/// <summary>
	/// 0 means sound on at volume 0.45; 1 means muted.
	/// </summary>
	public int speakerState;
	
	/// <summary>
	/// Index of the loaded scene; on scene 0 Escape quits or closes the info panel, and on any
	/// other scene it returns to scene 0.
	/// </summary>
	public int levelNumber;
	
	public GameObject ButtonAudio;
	
	public bool ppp;
	private static persistant instance;

	public static persistant GetInstance(){
		return instance;
	}

	public void Awake() {

				if (instance != null && instance != this) {
						Destroy (this.gameObject);
						return;
				} else {
						instance = this;
				}
				DontDestroyOnLoad (this.gameObject);
		}
	public void OnLevelWasLoaded(int level){
			
		// Looked up again on each load because the previous scene's button is gone; Update skips
		// the icon while none is found.
		ButtonAudio = GameObject.Find("ButtonAudio");
		levelNumber = level;
		}
	
	public void Update () 
	{
		if(ButtonAudio)
		{
			if (speakerState == 0){ButtonAudio.renderer.material = Speaker100;}
			if (speakerState == 1){ButtonAudio.renderer.material = Speaker000;}
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if (levelNumber == 0)
			{
				// With the info panel shown, Escape closes it instead of quitting.
				if(info_status == 0){Application.Quit();}
				if(info_status == 1){StartCoroutine("info_hide");}
			}
			if (levelNumber > 0)
			{
				Application.LoadLevel(0);
			}
		}
		
		if (iPhoneInput.touchCount >= 0) 
		{
			iPhoneTouch touch = default(iPhoneTouch); 
			Ray ray = default(Ray); 
			if(iPhoneInput.touches.Length > 0)  
			{ 
				touch = iPhoneInput.touches[0];   
				ray = Camera.main.ScreenPointToRay(touch.position); 
			}	
			
			if (Physics.Raycast (ray, out hit, 60))   
			{   
				touchedButton = hit.transform.gameObject;   
			}
			
			// touchedButton keeps the last hit for the goto coroutines, so a release acts only when
			// this frame's ray hit something.
			if (touch.phase == iPhoneTouchPhase.Ended && hit.transform != null)	
			{
				
				
				
				if (touchedButton.name == "ButtonAudio")
				{
					if (speakerState == 0){StartCoroutine("SpeakerOFF");}
					else if (speakerState == 1){StartCoroutine("SpeakerON");}
				}
				
				
				if (touchedButton.name == "button_info" && info_status == 0){StartCoroutine("info_show");}
				
				else if (touchedButton.name == "button_info" && info_status == 1){StartCoroutine("info_hide");}
				
				
				
				
				if (touchedButton.name == "button_letters"){StartCoroutine("goto_letters");}
				if (touchedButton.name == "button_number"){StartCoroutine("goto_number");}
				if (touchedButton.name == "button_colors"){StartCoroutine("goto_painting");}
				if (touchedButton.name == "button_shapes"){StartCoroutine("goto_shapes");}
				if (touchedButton.name == "cloud"){GameObject.Find("Persistant").BroadcastMessage("showAd");}
				if (touchedButton.name == "button_back")
				{
					// Counting back presses in the static score.transitions lets notification show
					// its clip on later scene starts.
					score.transitions ++;
					Debug.Log("__ tr" + score.transitions);
					Application.LoadLevel(0);
					
				}
			}
		}
	}
	
	public IEnumerator SpeakerON()
	{
		yield return new WaitForSeconds(0.01f);
		// This object's own AudioSource is the one muted or restored.
		audio.volume = 0.45f;
		GameObject.Find("ButtonAudio").renderer.material = Speaker100;
		speakerState = 0;
	}
	
	public IEnumerator SpeakerOFF()
	{
		yield return new WaitForSeconds(0.01f);
		audio.volume = 0;
		GameObject.Find("ButtonAudio").renderer.material = Speaker000;
		speakerState = 1;
	}
	
	public IEnumerator goto_letters()
	{
		// Each goto coroutine briefly animates the last touched button before the load;
		// goto_shapes waits 0.5 seconds, the others 0.2.
		touchedButton.animation.Play();
		yield return new WaitForSeconds(0.2f);
		touchedButton.animation.Stop();
		Application.LoadLevel(1);
	}
	
	public IEnumerator goto_number()
	{
		touchedButton.animation.Play();
		yield return new WaitForSeconds(0.2f);
		touchedButton.animation.Stop();
		Application.LoadLevel(2);
	}
	
	public IEnumerator goto_painting()
	{
		touchedButton.animation.Play();
		yield return new WaitForSeconds(0.2f);
		touchedButton.animation.Stop();
		Application.LoadLevel(3);
	}
	
	public IEnumerator goto_shapes()
	{
		touchedButton.animation.Play();
		yield return new WaitForSeconds(0.5f);
		touchedButton.animation.Stop();
		Application.LoadLevel(4);
	}
	
	public IEnumerator info_show()
	{
		yield return new WaitForSeconds(0.05f);
		Debug.Log("info_show");
		info_status = 1;
		// Showing the panel also enables its collider so it can catch rays, and the info button
		// switches to the back material.
		GameObject.Find("main_info").renderer.enabled = true;
		GameObject.Find("main_info").collider.enabled = true;
		GameObject.Find("button_info").renderer.material = back;
	}
	public IEnumerator info_hide()
	{
		Debug.Log("info_hide");
		yield return new WaitForSeconds(0.05f);
		info_status = 0;
		GameObject.Find("main_info").renderer.enabled = false;
		GameObject.Find("main_info").collider.enabled = false;
		GameObject.Find("button_info").renderer.material = info;
	}
}
