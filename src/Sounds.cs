/*
 * Plays one-shot sounds that other scripts request by setting the static BClick or PCoin flag. The
 * next Update plays the matching source and clears the flag, so several requests in one frame give
 * a single play.
 */
using UnityEngine;

public class Sounds : MonoBehaviour 
{
public AudioSource BasicClick;

public AudioSource CoinPut;
private AudioClip MainMenuMusic;
private AudioClip Click;
public AudioClip PutCoin;

public static bool BClick;
public static bool PCoin;

	// Use this for initialization
	void Start () 
	{
	
	Click=Resources.Load("Sounds/button_click") as AudioClip;
	
	BasicClick.clip=Click;
	
	CoinPut.clip=PutCoin;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	if (BClick)
	 {
	 BasicClick.Play();
	 BClick=false;
	 }
	 
	 if (PCoin)
	 {
	 CoinPut.Play();
	 PCoin=false;
	 }
	}
}
