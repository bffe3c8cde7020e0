/*
 * Acts as an accelerator pedal. Each frame, forward resets to 0 and alpha to 0.2. Then the W key,
 * a touch on the texture, or a held left mouse button over it sets forward to 1 and alpha to 0.35.
 */
using UnityEngine;

public class PedalAcelerador : MonoBehaviour
{
   public int forward;

	
	public void Update ()
	{
		forward = 0;

		float alpha = 0.2f;
		Color c = guiTexture.color;
		c.a = alpha;
		guiTexture.color = c;
			
		if(Input.GetKey(KeyCode.W)) 
		{
			float alpha2 = 0.35f;
			Color c2 = guiTexture.color;
			c2.a = alpha2;
			guiTexture.color = c2;
			forward = 1;
		}
		
		// Any touch on the pedal counts, whatever its phase, so holding it keeps it pressed.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//iPhone and Android touch
			foreach(Touch touch in Input.touches)
			{
				
				if(guiTexture.HitTest(touch.position))
				{
					float alpha2 = 0.35f;
					Color c2 = guiTexture.color;
					c2.a = alpha2;
					guiTexture.color = c2;
					forward = 1;
				}
			}
		}else{
			//Editor test mousePOS
			if(Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition)) 
			{
				
				float alpha2 = 0.35f;
				Color c2 = guiTexture.color;
				c2.a = alpha2;
				guiTexture.color = c2;
				forward = 1;
			}
		}
	}
}
