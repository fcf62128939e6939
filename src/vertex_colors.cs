/*
 * When the object starts, sets vertex colors on its mesh: the first fourteen vertices get black,
 * and the array is written back to the mesh.
 */
using UnityEngine;

[System.Serializable]
public class vertex_colors : MonoBehaviour
{
	public virtual void Start ()
	{
		Mesh mesh = GetComponent<MeshFilter>().mesh;
		Color[] colors = new Color[mesh.vertices.Length];
		
		// Lerp from black to black gives black for any t. The mesh must have at least 14 vertices,
		// or these writes throw IndexOutOfRangeException. Entries from 14 up keep the default
		// Color (0,0,0,0).
		colors[0] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[1] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[2] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[3] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[4] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[5] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[6] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[7] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[8] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[9] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[10] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[11] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[12] = Color.Lerp(Color.black, Color.black, 0.0f);
		colors[13] = Color.Lerp(Color.black, Color.black, 0.0f);
		
		
		
		// The array is sized from the vertex count, so its length matches the mesh.
		mesh.colors = colors;
	}
	
	
}
