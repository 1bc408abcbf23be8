/*
 * Draws a full-screen background, then each Image[i] inside ImageRect[i]. The rects are in
 * 1024x768 design units, and X and Y rescale them to the current screen.
 */
using UnityEngine;

public class ImplementGuiImage : MonoBehaviour 
{
	
	public 	Texture2D[] Image;
	public  Rect[] ImageRect;
	private float X;
	private float Y;
	public 	GUIStyle[]  Button;
	public 	Texture2D BackGround;
	
	// Use this for initialization
	void Start () 
	{
	    X=Screen.width/1024.0f;
	    Y=Screen.height/768.0f;
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The scale is recomputed every frame so that resolution or rotation changes take effect.
		X=Screen.width/1024.0f;
		Y=Screen.height/768.0f;
		
	}
	
	void OnGUI()
	{
		
		
		
		
      GUI.DrawTexture   (new Rect(0,0,Screen.width, Screen.height), BackGround);

		// ImageRect needs at least as many entries as Image, because it is indexed by the same i.
		for (int i =0;i<=Image.Length-1;i++)
		{
      GUI.DrawTexture   (new Rect(ImageRect[i].x*X,ImageRect[i].y*Y,ImageRect[i].width*X , ImageRect[i].height*Y), Image[i]);
		}
		
	

		
	}
	
	
}
