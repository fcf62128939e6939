/*
 * Component whose only method is an empty Main; adding it changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class ChartBoostManager : MonoBehaviour
{
	void  Main (){}
}
