using System;
using UnityEngine;

[Serializable]
public class BtWheel : MonoBehaviour
{
    public LevelManager lvlmanager;
    public virtual void Start()
    {
        lvlmanager = GameObject.Find("LevelManager").GetComponent("LevelManager") as LevelManager;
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
                    lvlmanager.controlselected("wheel");
                }
            }
        }
        else
        {
            if(Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition))
            {
                lvlmanager.controlselected("wheel");
            }
        }
    }
}
