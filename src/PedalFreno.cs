/*
 * Brake pedal that works like the accelerator. Each frame, brake resets to 0 and alpha to 0.2. It
 * becomes 1 with alpha 0.35 while the pedal is touched or held with the left mouse button.
 */
using UnityEngine;

//create brake pedal
public class PedalFreno : MonoBehaviour
{
   public int brake;

	
	public void Update ()
	{
		brake = 0;

		float alpha = 0.2f;
		Color c = guiTexture.color;
		c.a = alpha;
		guiTexture.color = c;
		
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			foreach(Touch touch in Input.touches)
			{
				if(guiTexture.HitTest(touch.position))
				{
					float alpha2 = 0.35f;
					Color c2 = guiTexture.color;
					c2.a = alpha2;
					guiTexture.color = c2;
					brake = 1;
				}
			}
			
		}else{
			if(Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition)) 
			{
				
				float alpha2 = 0.35f;
				Color c2 = guiTexture.color;
				c2.a = alpha2;
				guiTexture.color = c2;
				brake = 1;
			}

			//pcs
			if(Input.GetKey(KeyCode.S)) 
			{
				float alpha2 = 0.35f;
				Color c2 = guiTexture.color;
				c2.a = alpha2;
				guiTexture.color = c2;
				brake = 1;
			}
		}
	}
}
