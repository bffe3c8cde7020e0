/*
 * Rescales a GUITexture's pixel inset at start from a 480 by 320 reference layout to the current
 * screen. The object named "Background" is stretched to cover the whole screen and centred on its
 * position. Every other image scales width and x by screen width over 480 and y by screen height
 * over 320. Its height comes from the new width, which keeps the original aspect ratio.
 */
using UnityEngine;

//resizes all GUI images for adapting to screen resolutions
public class ResizeGUI : MonoBehaviour
{
   public int imageWidth;
   public int imageHeight;
   public int imageX;
   public int imageY;

	
	public void Start()
	{
		// Zero scale makes the GUITexture draw at exactly its pixel inset.
		transform.localScale = new Vector4(0,0,0,0);
		imageWidth = (int)guiTexture.pixelInset.width;
		imageHeight = (int)guiTexture.pixelInset.height;
		imageX = (int)guiTexture.pixelInset.x;
		imageY = (int)guiTexture.pixelInset.y;
		
		if(name == "Background")
		{
			int CustomWidth = Screen.width;
			Rect CustomInset = guiTexture.pixelInset;
			CustomInset.width = CustomWidth;
			guiTexture.pixelInset = CustomInset;
			
			int CustomHeight = Screen.height;
			Rect CustomInsetH = guiTexture.pixelInset;
			CustomInsetH.height = CustomHeight;
			guiTexture.pixelInset = CustomInsetH;
			
			int CustomX = -Screen.width/2;
			Rect CustomInsetX = guiTexture.pixelInset;
			CustomInsetX.x = CustomX;
			guiTexture.pixelInset = CustomInsetX;
			
			int CustomY = -Screen.height/2;
			Rect CustomInsetY = guiTexture.pixelInset;
			CustomInsetY.y = CustomY;
			guiTexture.pixelInset = CustomInsetY;
		}else{
			// On an 800-wide screen, a 96-pixel-wide image becomes 800*96/480 = 160.
			int CustomWidth = Screen.width * imageWidth / 480;
			Rect CustomInset = guiTexture.pixelInset;
			CustomInset.width = CustomWidth;
			guiTexture.pixelInset = CustomInset;
			
			float CustomHeight = guiTexture.pixelInset.width * imageHeight / imageWidth;
			Rect CustomInsetH = guiTexture.pixelInset;
			CustomInsetH.height = CustomHeight;
			guiTexture.pixelInset = CustomInsetH;
			
			int CustomX = Screen.width * imageX / 480;
			Rect CustomInsetX = guiTexture.pixelInset;
			CustomInsetX.x = CustomX;
			guiTexture.pixelInset = CustomInsetX;
			
			int CustomY = Screen.height * imageY / 320;
			Rect CustomInsetY = guiTexture.pixelInset;
			CustomInsetY.y = CustomY;
			guiTexture.pixelInset = CustomInsetY;
		}
	}

}
