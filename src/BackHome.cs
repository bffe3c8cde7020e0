/*
 * A GUI-texture button that, on a mouse press or a new touch over it, plays a click sound,
 * restores normal time, records SceneToLoad in GameManager.levelToLoad and then loads the "HOME"
 * scene.
 */
using System;
using UnityEngine;

[Serializable]
public class BackHome : MonoBehaviour
{
    public string SceneToLoad;
    public AudioSource ClickSound;
    public bool clicked;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // Alpha goes back to 1 every frame, so the 0.1 set on a press only dims the button until
        // the next Update.
        Color color = this.guiTexture.color;
        color.a = 1;
        this.guiTexture.color = color;
        if(Input.GetMouseButton(0) && this.guiTexture.HitTest(Input.mousePosition) && !(clicked))
        {
            Color clickedColor = this.guiTexture.color;
            clickedColor.a = 0.1F;
            this.guiTexture.color = clickedColor;
            ChargeScene(SceneToLoad);
        }
        for (int i = 0, count = Input.touches.Length; i < count; i++)
        {
            Touch touch = Input.touches[i];
            if(this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began && !(clicked))
            {
                // Set before the scene load so later Began touches over the button are skipped.
                clicked = true;
                Color touchedColor = this.guiTexture.color;
                touchedColor.a = 0.1F;
                this.guiTexture.color = touchedColor;
                ChargeScene(SceneToLoad);
            }
        }
    }
    public virtual void ChargeScene(string levelToLoad)
    {
        ClickSound.Play();
        // Resets time to normal speed, undoing a value such as 0 left by a pause.
        Time.timeScale = 1;
        GameManager.levelToLoad = SceneToLoad;
        Application.LoadLevel("HOME");
    }
}
