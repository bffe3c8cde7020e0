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
            for (int u = 0, t = Input.touches.Length; u < t; u++)
            {
                Touch a = Input.touches[u];
                if(this.guiTexture.HitTest(a.position) && a.phase == TouchPhase.Began)
                {
                    LevelManager.gameEnded = false;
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
