/*
 * Spawns one balloon prefab at this spawner's position on a timer. Start schedules flyBaloon to
 * repeat every freq seconds after delay seconds. Each call reads the shared baloons.baloon_state
 * and this spawner's own name, "-L", "-M" or "-R", to look up one of the prefabs b0 to b9 in a
 * fixed table. For every state from 0 to 9, the three names give three different prefabs. Each
 * clone is renamed and removed after seven seconds.
 */
using UnityEngine;

public class make_baloons : MonoBehaviour {
	
	public GameObject b0;
	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject b4;
	public GameObject b5;
	public GameObject b6;
	public GameObject b7;
	public GameObject b8;
	public GameObject b9;

	/// <summary>
	/// Prefab number 0 to 9, looked up from the table in flyBaloon rather than drawn at random; it
	/// keeps its last value when the state is outside 0 to 9 or the name is none of the three.
	/// </summary>
	public int random_baloon;
	public GameObject baloon;

	public static int offset = 0;

	
	public int freq;
	public int delay;
	
	public void Start()
	{
		// Both arguments are ints, so the timing is in whole seconds; for example, delay 2 and
		// freq 3 spawn at 2, 5 and 8 seconds.
		InvokeRepeating ("flyBaloon",delay,freq);
	}
	
	
	public void flyBaloon () 
	{
		Resources.UnloadUnusedAssets();
		if (baloons.baloon_state == 0)
		{
			// Example: with baloon_state 3, the spawner named "-M" gets 4 and so clones b4.
			if (name == "-L"){random_baloon = 6;}
			if (name == "-M"){random_baloon = 0;}
			if (name == "-R"){random_baloon = 8;}
		}
		if (baloons.baloon_state == 1)
		{
			if (name == "-L"){random_baloon = 1;}
			if (name == "-M"){random_baloon = 2;}
			if (name == "-R"){random_baloon = 9;}
		}
		if (baloons.baloon_state == 2)
		{
			if (name == "-L"){random_baloon = 7;}
			if (name == "-M"){random_baloon = 5;}
			if (name == "-R"){random_baloon = 2;}
		}
		if (baloons.baloon_state == 3)
		{
			if (name == "-L"){random_baloon = 6;}
			if (name == "-M"){random_baloon = 4;}
			if (name == "-R"){random_baloon = 3;}
		}
		if (baloons.baloon_state == 4)
		{
			if (name == "-L"){random_baloon = 2;}
			if (name == "-M"){random_baloon = 4;}
			if (name == "-R"){random_baloon = 5;}
		}
		
		
		if (baloons.baloon_state == 5)
		{
			if (name == "-L"){random_baloon = 2;}
			if (name == "-M"){random_baloon = 3;}
			if (name == "-R"){random_baloon = 5;}
		}
		
		if (baloons.baloon_state == 6)
		{
			if (name == "-L"){random_baloon = 6;}
			if (name == "-M"){random_baloon = 5;}
			if (name == "-R"){random_baloon = 1;}
		}
		if (baloons.baloon_state == 7)
		{
			if (name == "-L"){random_baloon = 4;}
			if (name == "-M"){random_baloon = 3;}
			if (name == "-R"){random_baloon = 7;}
		}
		if (baloons.baloon_state == 8)
		{
			if (name == "-L"){random_baloon = 4;}
			if (name == "-M"){random_baloon = 2;}
			if (name == "-R"){random_baloon = 8;}
		}
		if (baloons.baloon_state == 9)
		{
			if (name == "-L"){random_baloon = 0;}
			if (name == "-M"){random_baloon = 9;}
			if (name == "-R"){random_baloon = 1;}
		}
		
		
		if (random_baloon == 0)
		{
			baloon = (GameObject)Instantiate(b0, gameObject.transform.position, transform.rotation); 
			// Instantiate names the clone after the prefab with "(Clone)" appended, so keeping one
			// character leaves just the first character of the prefab's name.
			baloon.name = baloon.name.Substring(0,1);
			// The clone is removed seven seconds after spawning; the same steps repeat for each
			// prefab below.
			Destroy (baloon,7); 
		}
		if (random_baloon == 1)
		{
			baloon = (GameObject)Instantiate(b1, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		if (random_baloon == 2)
		{
			baloon = (GameObject)Instantiate(b2, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		if (random_baloon == 3)
		{
			baloon = (GameObject)Instantiate(b3, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		
		if (random_baloon == 4)
		{
			baloon = (GameObject)Instantiate(b4, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		
		if (random_baloon == 5)
		{
			baloon = (GameObject)Instantiate(b5, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		if (random_baloon == 6)
		{
			baloon = (GameObject)Instantiate(b6, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		
		if (random_baloon == 7)
		{
			baloon = (GameObject)Instantiate(b7, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		if (random_baloon == 8)
		{
			baloon = (GameObject)Instantiate(b8, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		
		if (random_baloon == 9)
		{
			baloon = (GameObject)Instantiate(b9, gameObject.transform.position, transform.rotation); 
			baloon.name = baloon.name.Substring(0,1);
			Destroy (baloon,7); 
		}
		
	}
	
}
