/*
 * Camera pan button that passes its configured direction string to ScreenCamSwitcher.switchTo
 * while pressed, and shows reduced alpha as press feedback.
 */
using System;
using UnityEngine;

[Serializable]
public class BtCamPan : MonoBehaviour
{
    public string direction;
    public ScreenCamSwitcher camScript;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // Alpha resets to 1 every frame, so 0.75 appears only in frames where a press is detected.
        Color color = this.guiTexture.color;
        color.a = 1;
        this.guiTexture.color = color;
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            for (int i = 0, count = Input.touches.Length; i < count; i++)
            {
                Touch touch = Input.touches[i];
                // There is no touch phase check, so a finger held on the button calls switchTo
                // every frame, and each touch over it adds one more call.
                if(this.guiTexture.HitTest(touch.position))
                {
                    Color touchedColor = this.guiTexture.color;
                    touchedColor.a = 0.75F;
                    this.guiTexture.color = touchedColor;
                    camScript.switchTo(direction);
                }
            }
        }
        else
        {
            if(Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition))
            {
                Color clickedColor = this.guiTexture.color;
                clickedColor.a = 0.75F;
                this.guiTexture.color = clickedColor;
                camScript.switchTo(direction);
            }
        }
    }
}
