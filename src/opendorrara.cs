/*
 * Turns a GUI texture into a link button: each frame it resets the texture to full opacity, then
 * dims it when a touch begins on it or the left mouse button is held over it, and opens a fixed
 * web address the first time either happens.
 */
using System;
using UnityEngine;

[Serializable]
public class opendorrara : MonoBehaviour
{

    /// <summary>
    /// Once true, both input paths skip opening the address again; being public, it is also shown
    /// in the inspector.
    /// </summary>
    public bool hasClicked;

    public opendorrara()
    {
    }

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        int opaque = 1;
        Color color = this.guiTexture.color;
        color.a = opaque;
        this.guiTexture.color = color;

        Touch[] touches = UnityEngine.Input.touches;

        for (int i = 0; i < touches.Length; ++i)
        {
            Touch touch = touches[i];

            // Only the Began phase counts, so a held finger dims the texture for just one frame.
            if (this.guiTexture.HitTest(touch.position)
                && touch.phase == TouchPhase.Began)
            {
                Color touchedColor = this.guiTexture.color;
                touchedColor.a = 0.2f;
                this.guiTexture.color = touchedColor;

                if (!this.hasClicked)
                {
                    this.hasClicked = true;
                    Application.OpenURL("http://www.games-portal.example/?g=monstertruck");
                }
            }
        }

        if (UnityEngine.Input.GetMouseButton(0)
            && this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
        {
            Color clickedColor = this.guiTexture.color;
            clickedColor.a = 0.1f;
            this.guiTexture.color = clickedColor;

            if (!this.hasClicked)
            {
                this.hasClicked = true;
                Application.OpenURL("http://www.games-portal.example/?g=monstertruck");
            }
        }
    }

    public virtual void Main()
    {
    }
}
