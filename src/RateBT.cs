/*
 * Makes a button that dims for one frame when a touch begins on it and opens an app store page.
 */
using UnityEngine;

//open link to market/app store for rate
public class RateBT : MonoBehaviour
{
   public bool hasclicked;
	
	public void Start ()
    {
	}

	public void Update ()
	{
		float alpha = 1;
		Color c = guiTexture.color;
		c.a = alpha;
		guiTexture.color = c;
		
		foreach(Touch touch in Input.touches)
		{
			if(guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
			{
				float alpha2 = 0.2f;
				Color c2 = guiTexture.color;
				c2.a = alpha2;
				guiTexture.color = c2;
				// hasclicked stays true after the first tap, so later taps only dim the button.
				if(hasclicked == false)
				{
					hasclicked = true;
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.pridera.monstertruckparking");
				}
			}
		}
	}
}
