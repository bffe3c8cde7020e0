/*
 * Button that selects wheel steering by calling LevelManager.controlselected("wheel") on a new
 * touch or a mouse-down over its GUI texture.
 */
using System;
using UnityEngine;

[Serializable]
public class BtWheel : MonoBehaviour
{
    public LevelManager lvlmanager;
    public virtual void Start()
    {
        // The manager is found by name at start; a missing "LevelManager" object makes Find return
        // null, so this throws and every later press in Update fails.
        lvlmanager = GameObject.Find("LevelManager").GetComponent("LevelManager") as LevelManager;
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
