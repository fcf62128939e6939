/*
 * Keeps one score display alive across scenes and holds the point total in static fields. points
 * is loaded from PlayerPrefs at Start, clamped at zero and drawn into scoreText every frame. It is
 * saved under "score" whenever UpdateScore runs.
 */
using UnityEngine;

public class score : MonoBehaviour {
	
	public RaycastHit hit;
	
	public GameObject touchedButton;
	
	public GameObject scoreText;
	public static int points = 0;
	private static score instance;
	public static int transitions = 0;
	
	public static score GetInstance(){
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
	
	public void Start() 
	{
		// When "score" is stored it replaces points; when it is not, the current points are kept.
		points = PlayerPrefs.GetInt("score", points);
	}
	
	
	public void OnLevelWasLoaded(int level)
	{
		// Moves the display to a fixed spot for scenes 0 to 4; any other scene leaves it where it
		// was.
		switch (level)
		{
		case 0: transform.position = new Vector3(-0.608f,1.106f,-9.19f); break;
		case 1: transform.position = new Vector3(-0.608f,1.106f,-9.19f); break;
		case 2: transform.position = new Vector3(-0.467f,1.106f,-9.2f); break;
		case 3: transform.position = new Vector3(-0.467f,2,-9.2f); break;
		case 4: transform.position = new Vector3(-0.497f,1.22f,-9.19f); break;
		}
	}
	
	public void Update() 
	{
		// Negative totals, such as a 1 point score after a miss costs 2, are reset to 0 and saved.
		if(points < 0)
		{
		points = 0;
		UpdateScore();
		}
		scoreText.GetComponent<TextMesh>().text = "" + points;
		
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
			
			
			if (touch.phase == iPhoneTouchPhase.Ended && hit.transform != null)	{	
				if (touchedButton.name == "ButtonAudio")   {
				}
			}
			
		}
	}
	
	/// <summary>
	/// Other scripts call this by SendMessage on the "scoreBoard" object after changing points.
	/// </summary>
	public void UpdateScore () {
		PlayerPrefs.SetInt("score", points);
	}
	
	
	public void IncrementTwo () 
	{
		// Adds 20 without saving; the stored score catches up at the next UpdateScore.
		points +=20;
	}
	
}
