/*
 * On start, sets the attached camera's aspect ratio to 1.5, width over height.
 */
using UnityEngine;

[System.Serializable]
public class aspect : MonoBehaviour
{
	public void Start()
	{
		camera.aspect =1.5f;
	}
}
