/*
 * Moves a balloon up 0.003 units per physics step while swaying sideways at rate freq.
 */
using UnityEngine;

[System.Serializable]
public class baloon_up : MonoBehaviour
{
	public void FixedUpdate()
	{
		Vector3 position=gameObject.transform.position;
		position.y+=0.003f;
		position.x+=0.001f*Mathf.Sin(freq*Time.time);
		gameObject.transform.position=position;
	}
	
	public int freq;
}
