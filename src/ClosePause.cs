/*
 * Resume button for a pause panel. On a mouse press or a new touch over its GUI texture it plays a
 * click sound, restores Time.timeScale to 1 and deactivates pausePanel.
 */
using System;
using UnityEngine;

[Serializable]
public class ClosePause : MonoBehaviour
{
    public GameObject pausePanel;
    public bool clicked;
    public AudioSource ClickSound;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // Alpha returns to 1 every frame, and a press dims it to 0.1 only until the next Update.
        Color color = this.guiTexture.color;
        color.a = 1;
        this.guiTexture.color = color;
        if(Input.GetMouseButton(0) && this.guiTexture.HitTest(Input.mousePosition) && !(clicked))
        {
            Color clickedColor = this.guiTexture.color;
            clickedColor.a = 0.1F;
            this.guiTexture.color = clickedColor;
            UnpauseGame();
        }
        for (int i = 0, count = Input.touches.Length; i < count; i++)
        {
            Touch touch = Input.touches[i];
            if(this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began && !(clicked))
            {
                clicked = true;
                Color touchedColor = this.guiTexture.color;
                touchedColor.a = 0.1F;
                this.guiTexture.color = touchedColor;
                UnpauseGame();
            }
        }
    }
    public virtual void UnpauseGame()
    {
        ClickSound.Play();
        Time.timeScale = 1;
        pausePanel.gameObject.SetActive(false);
        // clicked is cleared at the end, so the button responds again the next time the panel is
        // shown.
        clicked = false;
    }
}
