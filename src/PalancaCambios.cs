/*
 * Toggles a gear lever between forward and reverse when its GUITexture is tapped or clicked. Each
 * toggle swaps the texture and plays the shift sound, and palancaReversa holds the current gear.
 */
using UnityEngine;

//create transmission texture
public class PalancaCambios : MonoBehaviour
{
   public Texture2D texturaForward;
   public Texture2D texturaReverse;
   public GUITexture gTexture;
   public bool palancaReversa;
   public AudioSource boiteaVistesseSon;
	
	public void Start ()
	{
			// The sound also plays once when the lever appears.
			boiteaVistesseSon.Play();
	}

   public void TransimssionSound()
   {
      boiteaVistesseSon.Play();
   }

   
   public void Update()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			foreach(Touch touch in Input.touches)
			{
				// Toggling on TouchPhase.Ended fires once per tap rather than on every frame the
				// finger stays down.
				if(gTexture.HitTest(touch.position) && touch.phase == TouchPhase.Ended)
				{
					if(palancaReversa)
					{
						palancaReversa = false;
						gTexture.texture = texturaForward;
                  TransimssionSound();
					}else{
						palancaReversa = true;
						gTexture.texture = texturaReverse;
                  TransimssionSound();
					}
				}
			}
		}else{
			if(Input.GetMouseButtonDown(0) && gTexture.HitTest(Input.mousePosition))
			{
				if(palancaReversa)
				{
					palancaReversa = false;
					gTexture.texture = texturaForward;
               TransimssionSound();
				}else{
					palancaReversa = true;
					gTexture.texture = texturaReverse;
               TransimssionSound();
				}
			}
		}
	}
}
