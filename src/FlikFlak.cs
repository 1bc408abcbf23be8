/*
 * Blinks the Flickflack texture three times from scene start, 0.5 s on and 0.5 s off. After 3 s it
 * stores 10 under the PlayerPrefs key FLICK, so the blink is skipped while that key stays 10.
 */
using UnityEngine;

public class FlikFlak : MonoBehaviour 
{
	public Texture2D Flickflack;
	private float TimpFlick;
	
	// Use this for initialization
	void Start () 
	{
		TimpFlick=Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		GUI.depth=-400000;
		
		if(PlayerPrefs.GetInt("FLICK")!= 10)
		{
			if (Time.time-TimpFlick <0.5f || (Time.time-TimpFlick >1.0f && Time.time-TimpFlick <1.5f) || (Time.time-TimpFlick>2.0f && Time.time-TimpFlick<2.5f))
		    GUI.DrawTexture   (new Rect( Screen.width*0.356f,Screen.height*0.512f,Screen.width*0.2f, Screen.height*0.30f), Flickflack);
		}
		
		if (Time.time-TimpFlick >3.0f)
			PlayerPrefs.SetInt("FLICK",10);
		
	}
}
