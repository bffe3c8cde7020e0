/*
 * Swings this object's yaw back and forth between about 230 and 330 degrees at 3 degrees per
 * second.
 */
using UnityEngine;

//rotate cam around cars
public class Orbit : MonoBehaviour
{
   public float speed = 3;
	
	public void Start ()
    {
	}
	
	public void Update () 
	{
		if (transform.eulerAngles.y > 330) {
			speed = -3;
		} else {
			if (transform.eulerAngles.y < 230) {
				speed = 3;
			}
		}
		transform.Rotate(0, speed * Time.deltaTime, 0);
	}
}
