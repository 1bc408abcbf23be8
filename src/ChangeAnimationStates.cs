/*
 * Cycles through birdTextures on a timer and draws the current one as a fixed panel, scaled from a
 * 1024x768 layout. A coroutine that restarts itself advances index and swaps Women, which OnGUI
 * draws each frame.
 */
using UnityEngine;
using System.Collections;

public class ChangeAnimationStates : MonoBehaviour 
{	float Y;
	float X;
	public Texture2D[] birdTextures;
    Texture2D Women;
    private int index;


    void Start()
	{
		X=Screen.width/1024.0f;
    	Y=Screen.height/768.0f;
		
	    index=0;
        StartCoroutine("changeTextures");
        Women=birdTextures[0];

    }
	
	
	// Update is called once per frame
	void Update () {

	}
	
    IEnumerator changeTextures()
    {
        // The wait grows with index. Index 0 waits 0.3 s and index 3 waits 2.1 s, so later frames
        // stay up longer.
        yield return new WaitForSeconds(0.6f*(index+0.5f));
        
        Women=birdTextures[index];
        
		index++;
        if (index == birdTextures.Length)
        {
            index = 0;
        }

		StartCoroutine("changeTextures");
    }
	
	void OnGUI()
	{
	  GUI.depth=-1;
      GUI.DrawTexture   (new Rect(X*700,Y*80, X*250.0f, Y*650.0f), Women);
	}
}
