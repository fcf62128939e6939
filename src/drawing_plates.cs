/*
 * Component whose Start and Update are both empty, so it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class drawing_plates : MonoBehaviour
{
	public void Start()
	{
	
	}
	
	public void Update()
	{
	}
}
