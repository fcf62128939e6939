/*
 * Lets the player paint with a finger on a 256 by 256 texture shown on this object, and reads taps
 * on tool, colour and page buttons. Start creates the texture, blanks it and records the screen
 * size. Each Update first clamps the page index and shows or hides the arrows, then raycasts the
 * first touch to find a button, and finally stamps the current brush at the touch point. The
 * fields brush, color and backToColor carry the chosen tool and colour between frames. Start and
 * both page buttons share empty_canvas.
 */
using UnityEngine;

[System.Serializable]
public class canvas : MonoBehaviour {

    public float h;
    public float w;
    
	public float mod_h=768;
	public float mod_w=1024;

	public Texture2D texture;

	public void Start ()
	{

		// The size 256 must match the factor that scales touch positions in Update and the loop
		// bounds in empty_canvas.
		texture=new Texture2D(256,256);

		// The material now points at this texture, so pixels written to it show on this object
		// once applied.
		renderer.material.mainTexture=texture;

	// empty_canvas only sets pixels; they become visible at the next Apply, which each brush stamp
	// in Update calls.
	empty_canvas();

	 // Screen size in pixels, read once here, that Update divides touch coordinates by to get
	 // fractions of the screen.
	 h = Screen.height;
	 w = Screen.width;
	 
	 Debug.Log(h);
	 Debug.Log(w);

	}
	
	/// <summary>
	/// Selects the stamp shape: the tool buttons set 1 or 2, and 3 draws a disc; any other value,
	/// including the default 0, paints nothing.
	/// </summary>
	public int brush;
	
	public RaycastHit hit;
	
	/// <summary>
	/// Colour being stamped; the eraser replaces it with color_eraser while backToColor keeps the
	/// last picked colour.
	/// </summary>
	public Color color;
	
	/// <summary>
	/// One material per page, indexed by currentStroke, so ten entries are needed for pages 0 to 9.
	/// </summary>
	public Material[] strokes;
	
	public Color blank;
	
	public Color color_1;
	public Color color_2;
	public Color color_3;
	public Color color_4;
	public Color color_5;
	public Color color_6;
	public Color color_7;
	public Color color_8;
	public Color color_9;
	/// <summary>
	/// Last colour picked, restored when tool 1 or 2 is chosen after the eraser.
	/// </summary>
	public Color backToColor;
	public Color color_eraser;
	
	public GameObject touchedButton;
	/// <summary>
	/// Colour swatches in the order of the buttons color_1 to color_9; each colour button loops
	/// over the first nine, so at least nine are needed.
	/// </summary>
	public GameObject[] colorobject;
	public GameObject leftarrow;
	public GameObject rightarrow;
	
	public GameObject rect1;
	public GameObject rect2;
	public GameObject rect3;
	
	/// <summary>
	/// Page index, clamped to 0 to 9 at the start of each Update.
	/// </summary>
	public int currentStroke;
	
	
	public void Update()
	{
		
		// Clamping before the arrow logic means one of the three blocks below always matches.
		if(currentStroke>9){currentStroke=9;}
		if(currentStroke<0){currentStroke=0;}
		
		// Hiding an arrow also turns off its collider so the raycast cannot hit it, which keeps
		// the arrows from moving the page past either end.
		if(currentStroke==0)
		{
		leftarrow.renderer.enabled=false;
		leftarrow.collider.enabled=false;
		}
		
		if(currentStroke==9)
		{
		rightarrow.renderer.enabled=false;
		rightarrow.collider.enabled=false;
		}
		
		// On inner pages both arrows return. For example, from page 0 a toR tap gives 1, and this
		// block re-enables the left arrow on the next frame.
		if(currentStroke>0&&currentStroke<9)
		{
		leftarrow.renderer.enabled=true;
		leftarrow.collider.enabled=true;
		rightarrow.renderer.enabled=true;
		rightarrow.collider.enabled=true;
		}
		
		
		// Nothing is touched or painted in a frame with no finger on the screen.
		if(iPhoneInput.touchCount>0)
		{
			// Only the first touch is used, for both buttons and painting; other fingers are
			// ignored.
			iPhoneTouch touch=default(iPhoneTouch);
			Ray ray=default(Ray);
			if(iPhoneInput.touches.Length>0)
		        {
		         touch=iPhoneInput.touches[0];
		         ray=Camera.main.ScreenPointToRay(touch.position);
		        }
		    
		    // Rays reach 60 units; a miss leaves touchedButton holding the object hit in an
		    // earlier frame.
		    if (Physics.Raycast (ray,out hit,60))
		        touchedButton = hit.transform.gameObject;
		        
		    // All buttons act on release only, so a single tap changes the tool or page once, and
		    // only when this frame's ray hit: a hidden arrow is not pressed again.
		    if(touch.phase==iPhoneTouchPhase.Ended&&hit.transform!=null)
		    {
		    // Tools 1 and 2 choose a brush and switch back from the eraser to backToColor; the
		    // rect objects mark which tool is active.
		    if(touchedButton.name=="tool_1")
				{
				rect1.renderer.enabled=true;
				rect2.renderer.enabled=false;
				rect3.renderer.enabled=false;
				brush=1;
				color=backToColor;
				}
		    if(touchedButton.name=="tool_2")
				{
				rect1.renderer.enabled=false;
				rect2.renderer.enabled=true;
				rect3.renderer.enabled=false;
				brush=2;
				color=backToColor;
				}
		    // The eraser keeps the current brush shape and only swaps the colour, so it erases
		    // with whichever brush was chosen last.
		    if(touchedButton.name=="tool_3")
				{
				rect1.renderer.enabled=false;
				rect2.renderer.enabled=false;
				rect3.renderer.enabled=true;
				color=color_eraser;
				}
		    		    
		    // Each colour button lowers all nine swatches to y 0.525, raises its own to 0.56, and
		    // stores the colour in both color and backToColor, so picking a colour also ends
		    // erasing.
		    if(touchedButton.name=="color_1")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_1;
				Vector3 selected=colorobject[0].transform.position;
				selected.y=0.56f;
				colorobject[0].transform.position=selected;
				backToColor=color;
				}
				
		   // Same steps as color_1, with swatch index 1; the buttons below follow this pattern up
		   // to index 8.
		   if(touchedButton.name=="color_2")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_2;
				Vector3 selected=colorobject[1].transform.position;
				selected.y=0.56f;
				colorobject[1].transform.position=selected;
				backToColor=color;
				}
			
			if(touchedButton.name=="color_3")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_3;
				Vector3 selected=colorobject[2].transform.position;
				selected.y=0.56f;
				colorobject[2].transform.position=selected;
				backToColor=color;
				}
				
				if(touchedButton.name=="color_4")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_4;
				Vector3 selected=colorobject[3].transform.position;
				selected.y=0.56f;
				colorobject[3].transform.position=selected;
				backToColor=color;
				}
				if(touchedButton.name=="color_5")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_5;
				Vector3 selected=colorobject[4].transform.position;
				selected.y=0.56f;
				colorobject[4].transform.position=selected;
				backToColor=color;
				}
				if(touchedButton.name=="color_6")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_6;
				Vector3 selected=colorobject[5].transform.position;
				selected.y=0.56f;
				colorobject[5].transform.position=selected;
				backToColor=color;
				}
				if(touchedButton.name=="color_7")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_7;
				Vector3 selected=colorobject[6].transform.position;
				selected.y=0.56f;
				colorobject[6].transform.position=selected;
				backToColor=color;
				}
				if(touchedButton.name=="color_8")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_8;
				Vector3 selected=colorobject[7].transform.position;
				selected.y=0.56f;
				colorobject[7].transform.position=selected;
				backToColor=color;
				}
				
				if(touchedButton.name=="color_9")
				{
				
				for (int i = 0; i < 9; ++i) 
						{
						Vector3 p=colorobject[i].transform.position;
						p.y=0.525f;
						colorobject[i].transform.position=p;
						}
				
				color=color_9;
				Vector3 selected=colorobject[8].transform.position;
				selected.y=0.56f;
				colorobject[8].transform.position=selected;
				backToColor=color;
				}
				
				
				if(touchedButton.name=="toR")
				{
				// Clears the texture, then moves one page.
				empty_canvas();
				// strokes is indexed before the next frame's clamp, so hiding the arrows at the
				// ends is what keeps this index within 0 to 9.
				currentStroke+=1;
				Debug.Log(":::"+currentStroke);
				GameObject.Find("image").renderer.material=strokes[currentStroke];
				}
				
				// Mirror of toR: blanks the canvas and goes back one page.
				if(touchedButton.name=="toL")
				{
				empty_canvas();
				currentStroke-=1;
				Debug.Log(":::"+currentStroke);
				GameObject.Find("image").renderer.material=strokes[currentStroke];
				}

		    }
		
	    // Paint position is the touch in screen pixels divided by the screen size, times 256. For
	    // example, with w 1024 a touch at x 512 gives 0.5 and then 128.
	    mouse_pos_y=touch.position.y;
	    mouse_pos_x=touch.position.x;
	    mouse_pos_x/=w;
	    mouse_pos_y/=h;
	    
	
	   mouse_pos_x*=256;
	   mouse_pos_y*=256;
	   
	   
	   
	   // Clamped to 3..250 so brush 1, which reaches 3 pixels from its centre, stays inside
	   // 0..255: 250+3 is 253 and 3-3 is 0. The negated tests also turn NaN into 250.
	   if(!(mouse_pos_x<=250)){mouse_pos_x=250;}
	   if(!(mouse_pos_y<=250)){mouse_pos_y=250;}
	   if(!(mouse_pos_x>=3)){mouse_pos_x=3;}
	   if(!(mouse_pos_y>=3)){mouse_pos_y=3;}
	   

		

		// Disc of radius 5: for each column x from -5 to 4 the half height is sqrt(25 - x*x). For
		// example, x 3 gives 4, so rows -4 to 3 are filled. Apply runs once per column here.
		if(brush==3)
		{
		int radius = 5;
		for(int x = -radius; x < radius; x++) 
			{
			float y = Mathf.Sqrt(radius * radius - x * x);
         			for(float i = -y; i < y; i += 1) 
         			{
				        texture.SetPixel((int)(mouse_pos_x + x), (int)(mouse_pos_y + i), color);        
     				}
     			texture.Apply();
			}
		}

		// Thick diagonal of 13 pixels around the line from offset (-2,-2) to (+2,+2).
		if(brush==2)
			{
				texture.SetPixel((int)(mouse_pos_x-2),(int)(mouse_pos_y-2),color);
				texture.SetPixel((int)(mouse_pos_x-1),(int)(mouse_pos_y-1),color);
				texture.SetPixel((int)mouse_pos_x,(int)mouse_pos_y,color);
				texture.SetPixel((int)(mouse_pos_x+1),(int)(mouse_pos_y+1),color);
				texture.SetPixel((int)(mouse_pos_x+2),(int)(mouse_pos_y+2),color);
				
				texture.SetPixel((int)(mouse_pos_x-2),(int)(mouse_pos_y-1),color);
				texture.SetPixel((int)(mouse_pos_x-1),(int)(mouse_pos_y-2),color);
				texture.SetPixel((int)(mouse_pos_x-1),(int)mouse_pos_y,color);
				texture.SetPixel((int)mouse_pos_x,(int)(mouse_pos_y-1),color);
				texture.SetPixel((int)mouse_pos_x,(int)(mouse_pos_y+1),color);
				texture.SetPixel((int)(mouse_pos_x+1),(int)mouse_pos_y,color);
				texture.SetPixel((int)(mouse_pos_x+1),(int)(mouse_pos_y+2),color);
				texture.SetPixel((int)(mouse_pos_x+2),(int)(mouse_pos_y+1),color);
				
				texture.Apply();
			}
		// Round blob of 37 pixels: columns -1 to +1 span rows -3 to +3, columns plus or minus 2
		// span -2 to +2, and columns plus or minus 3 span -1 to +1.
		if(brush==1)
		{
		texture.SetPixel((int)(mouse_pos_x-1),(int)mouse_pos_y,color);
		texture.SetPixel((int)(mouse_pos_x-1),(int)(mouse_pos_y-1),color);
		texture.SetPixel((int)(mouse_pos_x-1),(int)(mouse_pos_y+1),color);
		texture.SetPixel((int)(mouse_pos_x-1),(int)(mouse_pos_y-2),color);
		texture.SetPixel((int)(mouse_pos_x-1),(int)(mouse_pos_y+2),color);
		texture.SetPixel((int)(mouse_pos_x-1),(int)(mouse_pos_y-3),color);
		texture.SetPixel((int)(mouse_pos_x-1),(int)(mouse_pos_y+3),color);
		
		texture.SetPixel((int)mouse_pos_x,(int)mouse_pos_y,color);
		texture.SetPixel((int)mouse_pos_x,(int)(mouse_pos_y+1),color);
		texture.SetPixel((int)mouse_pos_x,(int)(mouse_pos_y-1),color);
		texture.SetPixel((int)mouse_pos_x,(int)(mouse_pos_y+2),color);
		texture.SetPixel((int)mouse_pos_x,(int)(mouse_pos_y-2),color);
		texture.SetPixel((int)mouse_pos_x,(int)(mouse_pos_y+3),color);
		texture.SetPixel((int)mouse_pos_x,(int)(mouse_pos_y-3),color);
		
		texture.SetPixel((int)(mouse_pos_x+1),(int)mouse_pos_y,color);
		texture.SetPixel((int)(mouse_pos_x+1),(int)(mouse_pos_y+1),color);
		texture.SetPixel((int)(mouse_pos_x+1),(int)(mouse_pos_y-1),color);
		texture.SetPixel((int)(mouse_pos_x+1),(int)(mouse_pos_y+2),color);
		texture.SetPixel((int)(mouse_pos_x+1),(int)(mouse_pos_y-2),color);
		texture.SetPixel((int)(mouse_pos_x+1),(int)(mouse_pos_y+3),color);
		texture.SetPixel((int)(mouse_pos_x+1),(int)(mouse_pos_y-3),color);
		
		texture.SetPixel((int)(mouse_pos_x+2),(int)mouse_pos_y,color);
		texture.SetPixel((int)(mouse_pos_x+2),(int)(mouse_pos_y-2),color);
		texture.SetPixel((int)(mouse_pos_x+2),(int)(mouse_pos_y+2),color);
		texture.SetPixel((int)(mouse_pos_x+2),(int)(mouse_pos_y-1),color);
		texture.SetPixel((int)(mouse_pos_x+2),(int)(mouse_pos_y+1),color);
		
		
		texture.SetPixel((int)(mouse_pos_x-2),(int)(mouse_pos_y-2),color);
		texture.SetPixel((int)(mouse_pos_x-2),(int)mouse_pos_y,color);
		texture.SetPixel((int)(mouse_pos_x-2),(int)(mouse_pos_y+2),color);
		texture.SetPixel((int)(mouse_pos_x-2),(int)(mouse_pos_y+1),color);
		texture.SetPixel((int)(mouse_pos_x-2),(int)(mouse_pos_y-1),color);
		
		texture.SetPixel((int)(mouse_pos_x-3),(int)mouse_pos_y,color);
		texture.SetPixel((int)(mouse_pos_x-3),(int)(mouse_pos_y+1),color);
		texture.SetPixel((int)(mouse_pos_x-3),(int)(mouse_pos_y-1),color);
		
		texture.SetPixel((int)(mouse_pos_x+3),(int)mouse_pos_y,color);
		texture.SetPixel((int)(mouse_pos_x+3),(int)(mouse_pos_y+1),color);
		texture.SetPixel((int)(mouse_pos_x+3),(int)(mouse_pos_y-1),color);
		
		// A single Apply after all the SetPixel calls uploads the whole stamp at once.
		texture.Apply();
		}
}
}

	
	/// <summary>
	/// Fills all 256 by 256 pixels with blank; x picks the row and y the column, which covers the
	/// same square. No Apply runs here, so the cleared pixels appear with the next stamp.
	/// </summary>
	public void empty_canvas()
	{
	  for(int x = 0; x < 256; ++x)
       {
           for(int y = 0; y < 256; ++y)
                texture.SetPixel(y, x, blank);
              
       }
	}
	
	/// <summary>
	/// Texture coordinates of the current touch, recomputed each frame while a finger is down.
	/// </summary>
	public float mouse_pos_x;
	public float mouse_pos_y;
}
