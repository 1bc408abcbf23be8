using UnityEngine;

	public class DeviceScreen : MonoBehaviour
	{

		public static bool Autorottate=false;
		// Use this for initialization
		void Start () 
		{
		}
		
		// Update is called once per frame
		void Update () 
		{
		
		// Only landscape device orientations are followed. Portrait and face up or down leave the
		// screen orientation unchanged.
		if (Autorottate)
		{
		if  (Input.deviceOrientation==DeviceOrientation.LandscapeLeft)
		{
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		}
		
		if  (Input.deviceOrientation==DeviceOrientation.LandscapeRight)
		{
		Screen.orientation=ScreenOrientation.LandscapeRight;
		}
		}
		}
		
    }
