/*
 * Slides a clip in on scene start once score.transitions is above zero; hide plays it backwards,
 * and a failed login sets loginFlag to offline.
 */
using UnityEngine;

public class notification : MonoBehaviour {
	public string loginFlag = "online";
	
	public void Start () {
		if (score.transitions > 0){show();}
	}
	
	public void show()
	{
		animation["facebook_anim"].speed = 1;
		animation.Play();
	}
	
	public void hide()
	{
		animation["facebook_anim"].normalizedTime = 1;
		animation["facebook_anim"].speed = -1;
		animation.Play();
	}
	
	public void LoginHasFailed()
	{
		loginFlag = "offline";
	}
}
