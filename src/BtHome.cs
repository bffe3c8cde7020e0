/*
 * Home button that, on a new touch or mouse-down, clears LevelManager.gameEnded and opens the
 * "loading" scene with "main_menu" stored in GameManager.levelToLoad.
 */
using System;
using UnityEngine;

[Serializable]
public class BtHome : MonoBehaviour
{
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            for (int i = 0, count = Input.touches.Length; i < count; i++)
            {
                Touch touch = Input.touches[i];
                if(this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
                {
                    // gameEnded is static, so it keeps its value across the scene load unless
                    // reset here.
                    LevelManager.gameEnded = false;
                    // The target scene is handed over through a static field, and then the
                    // intermediate "loading" scene is opened.
                    GameManager.levelToLoad = "main_menu";
                    Application.LoadLevel("loading");
                }
            }
        }
        else
        {
            if(Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition))
            {
                LevelManager.gameEnded = false;
                GameManager.levelToLoad = "main_menu";
                Application.LoadLevel("loading");
            }
        }
    }
}
