/*
 * Shows one of twelve shape materials, chosen at random, on this object and scores the player's
 * taps against it. Start runs GenerateInitial, which picks an index 0–11 into shape_state and
 * applies the matching material. Each frame, Update casts a ray from the first touch. When a touch
 * ends over an object tagged "image", that object's name is read as a number and compared with
 * shape_state. A match plays the animation and starts Generate, which adds 2 points and picks a
 * new shape. A miss plays the wrong sound and takes 2 points. Both paths change the shared
 * score.points and then tell the "scoreBoard" object to refresh.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class shapes : MonoBehaviour
{

	public RaycastHit hit;
	public GameObject touchedButton;
	/// <summary>
	/// Index of the material now shown, matching material_NN; a tapped object counts as correct
	/// only when its name parses to this number.
	/// </summary>
	public int shape_state;
	public int touch_state;
	public AudioClip correct;
	public AudioClip wrong;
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
	/// <summary>
	/// Set to 1 on every ended touch and never reset here, so its check below passes from the first
	/// release on.
	/// </summary>
	public int touch_on = 0;
	
	public virtual void Start ()
	{ 
		StartCoroutine(GenerateInitial());
	}
	
	public virtual void Update (){
	
		if ( iPhoneInput.touchCount >= 0){
			
			iPhoneTouch touch = new iPhoneTouch();
		Ray ray = new Ray();
		if(iPhoneInput.touches.Length > 0){
			touch = iPhoneInput.touches[0];
			ray = Camera.main.ScreenPointToRay(touch.position);
		}
		
		// Rays are cast only up to 60 units from the camera.
		if( Physics.Raycast(ray,out hit, 60)){
			// touchedButton is never cleared, so a release is judged only when this frame's ray hit.
			touchedButton = hit.transform.gameObject;
		}
		
		if(touch.phase == iPhoneTouchPhase.Ended){
			touch_on = 1;
		if(hit.transform != null && touchedButton.tag == "image" && touch_on == 1){
			
			Debug.Log("touched");
			// The object's name must be numeric; for example, "7" gives touch_state 7, and a name
			// like "seven" makes Convert throw FormatException.
			touch_state = System.Convert.ToInt32(touchedButton.name);
			
			if (touch_state == shape_state){
			Debug.Log("correct !");
			animation.Play();
			StartCoroutine("Generate");
			}
			if(touch_state != shape_state){
			Debug.Log("wrong !");
			// A wrong tap keeps the same shape on screen, so the player can try again after losing
			// 2 points.
			audio.PlayOneShot(wrong);
				score.points -=2;
				// Find returns null if no object is named "scoreBoard", and SendMessage would then
				// throw.
				GameObject.Find ("scoreBoard").SendMessage("UpdateScore");
			}
			return;
			}
			}
			return;
	}
	

		}		
		
	/// <summary>
	/// Waits 0.05 s, awards the 2 points for a correct tap, then shows a new random shape.
	/// </summary>
	public virtual IEnumerator Generate (){
		yield return new WaitForSeconds (0.05f);
		
		score.points +=2;		
		GameObject.Find ("scoreBoard").SendMessage("UpdateScore");
			
		Resources.UnloadUnusedAssets();
		// The integer overload excludes the upper bound, so the result is 0–11 and matches exactly
		// one branch below; it may repeat the previous shape.
		shape_state = Random.RandomRange(0,12);
			Debug.Log(shape_state);
			if (shape_state == 0){
				renderer.material = material_00;
			}
		if (shape_state == 1){
				renderer.material = material_01;
			}	
		if (shape_state == 2){
				renderer.material = material_02;
			}	
		if (shape_state == 3){
				renderer.material = material_03;
			}
		if (shape_state == 4){
				renderer.material = material_04;
			}	
		if (shape_state == 5){
				renderer.material = material_05;
			}	
		if (shape_state == 6){
				renderer.material = material_06;
			}	
		if (shape_state == 7){
				renderer.material = material_07;
			}
		if (shape_state == 8){
				renderer.material = material_08;
			}	
		if (shape_state == 9){
				renderer.material = material_09;
			}	
		if (shape_state == 10){
				renderer.material = material_10;
			}	
		if (shape_state == 11){
				renderer.material = material_11;
			}	
			
			// Keeps the correct sound silent during the first second after the level loads.
			if(Time.timeSinceLevelLoad > 1){
			audio.PlayOneShot(correct);	
			}
		}
		
		
		
		/// <summary>
		/// Same random pick as Generate but with no score change, for the first shape.
		/// </summary>
		public virtual IEnumerator GenerateInitial (){
		yield return new WaitForSeconds (0.05f);
		Resources.UnloadUnusedAssets();
		shape_state = Random.RandomRange(0,12);
			Debug.Log(shape_state);
			if (shape_state == 0){
				renderer.material = material_00;
			}
		if (shape_state == 1){
				renderer.material = material_01;
			}	
		if (shape_state == 2){
				renderer.material = material_02;
			}	
		if (shape_state == 3){
				renderer.material = material_03;
			}
		if (shape_state == 4){
				renderer.material = material_04;
			}	
		if (shape_state == 5){
				renderer.material = material_05;
			}	
		if (shape_state == 6){
				renderer.material = material_06;
			}	
		if (shape_state == 7){
				renderer.material = material_07;
			}
		if (shape_state == 8){
				renderer.material = material_08;
			}	
		if (shape_state == 9){
				renderer.material = material_09;
			}	
		if (shape_state == 10){
				renderer.material = material_10;
			}	
		if (shape_state == 11){
				renderer.material = material_11;
			}	
			
			// Start runs this about 0.05 s after the level loads, so this check normally skips the
			// sound.
			if(Time.timeSinceLevelLoad > 1){
			audio.PlayOneShot(correct);	
			}
		}
}
