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
        float x = 1;
        Color y = this.guiTexture.color;
        y.a = Convert.ToSingle(x);
        this.guiTexture.color = y;
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            for (int u = 0, t = Input.touches.Length; u < t; u++)
            {
                Touch a = Input.touches[u];
                if(this.guiTexture.HitTest(a.position))
                {
                    float z = 0.75F;
                    Color b = this.guiTexture.color;
                    b.a = Convert.ToSingle(z);
                    this.guiTexture.color = b;
                    camScript.switchTo(direction);
                }
            }
        }
        else
        {
            if(Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition))
            {
                float c = 0.75F;
                Color d = this.guiTexture.color;
                d.a = Convert.ToSingle(c);
                this.guiTexture.color = d;
                camScript.switchTo(direction);
            }
        }
    }
}
