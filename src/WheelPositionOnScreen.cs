/*
 * Shifts this object to the right at Start according to the screen's height-to-width ratio. There
 * is no shift near 0.56 (16:9), +0.13 near 0.66 and +0.2 near 0.75 (4:3), while other ratios keep
 * the scene position. Update keeps screenPos set to the wheel's screen-space position.
 */
using UnityEngine;

public class WheelPositionOnScreen : MonoBehaviour 
{
	public  Camera camera;
	public  Transform wheel;
	private Vector3 screenPos;
	// Use this for initialization
	void Start () {
	 screenPos = camera.WorldToScreenPoint(wheel.position); 
	 if ((float)Screen.height/Screen.width >0.55f && (float)Screen.height/Screen.width <0.57f)
		 transform.position =new Vector3(transform.position.x, transform.position.y, transform.position.z  );
	 
	 
	  if ((float)Screen.height/Screen.width >0.65f && (float)Screen.height/Screen.width <0.67f)
		 transform.position =new Vector3(transform.position.x+0.13f, transform.position.y, transform.position.z  );
	 
	   if ((float)Screen.height/Screen.width >0.74f && (float)Screen.height/Screen.width <0.76f)
		transform.position =new Vector3(transform.position.x+0.2f, transform.position.y, transform.position.z  );
	}
	
	// Update is called once per frame
	void Update () 
	{
		screenPos = camera.WorldToScreenPoint(wheel.position);
	}
}
