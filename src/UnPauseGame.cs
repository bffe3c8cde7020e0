/*
 * Resumes a paused game when its GUI texture is pressed: on Android and iPhone it tests every
 * current touch, elsewhere the held left mouse button, and on a hit it dims the texture, sets
 * normal time scale and hides the pause panel.
 */
using System;
using UnityEngine;

[Serializable]
public class UnPauseGame : MonoBehaviour{

    public GameObject PausePanel;

    public GameObject GUIGameControls;

    public UnPauseGame() : base()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android
            || UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Touch[] touches = UnityEngine.Input.touches;

            // No touch phase is checked, so a finger held on the texture repeats these steps every
            // frame.
            for (int i = 0; i < touches.Length; ++i)
            {
                Touch touch = touches[i];

                if (this.guiTexture.HitTest(touch.position))
                {
                    Color touchedColor = this.guiTexture.color;
                    touchedColor.a = 0.35f;
                    this.guiTexture.color = touchedColor;

                    // A timeScale of 1 makes scaled time run at normal speed again.
                    UnityEngine.Time.timeScale = 1;

                    this.PausePanel.SetActive(false);
                }
            }
        }
        else
        {
            if (UnityEngine.Input.GetMouseButton(0)
                && this.guiTexture.HitTest(UnityEngine.Input.mousePosition))
            {
                Color clickedColor = this.guiTexture.color;
                clickedColor.a = 0.35f;
                this.guiTexture.color = clickedColor;


                UnityEngine.Time.timeScale = 1;

                this.PausePanel.SetActive(false);
            }
        }
    }

    public virtual void Main()
    {
    }
}
