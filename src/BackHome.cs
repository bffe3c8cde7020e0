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
        float x = 1;
        Color y = this.guiTexture.color;
        y.a = Convert.ToSingle(x);
        this.guiTexture.color = y;
        if(Input.GetMouseButton(0) && this.guiTexture.HitTest(Input.mousePosition) && !(clicked))
        {
            float z = 0.1F;
            Color a = this.guiTexture.color;
            a.a = Convert.ToSingle(z);
            this.guiTexture.color = a;
            ChargeScene(SceneToLoad);
        }
        for (int v = 0, u = Input.touches.Length; v < u; v++)
        {
            Touch t = Input.touches[v];
            if(this.guiTexture.HitTest(t.position) && t.phase == TouchPhase.Began && !(clicked) && !(clicked))
            {
                clicked = true;
                float b = 0.1F;
                Color c = this.guiTexture.color;
                c.a = Convert.ToSingle(b);
                this.guiTexture.color = c;
                ChargeScene(SceneToLoad);
            }
        }
    }
    public virtual void ChargeScene(string levelToLoad)
    {
        ClickSound.Play();
        Time.timeScale = 1;
        GameManager.levelToLoad = SceneToLoad;
        Application.LoadLevel("HOME");
    }
}
