using System;
using UnityEngine;

[Serializable]
public class CameraControl : MonoBehaviour
{
    public Transform cameraTarget;
    public GameObject camera1;
    public GameObject camera2;
    public GameObject camera3;
    public GameObject camera4;
    int cCamera;
    public virtual void Start()
    {
        cCamera = 1;
        camera1.camera.enabled = true;
        camera2.camera.enabled = false;
        camera3.camera.enabled = false;
        camera4.camera.enabled = false;
    }
    public virtual void Update()
    {
        float x = 0.2F;
        Color y = this.guiTexture.color;
        y.a = Convert.ToSingle(x);
        this.guiTexture.color = y;
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            for (int w = 0, v = Input.touches.Length; w < v; w++)
            {
                Touch u = Input.touches[w];
                if(this.guiTexture.HitTest(u.position) && u.phase == TouchPhase.Began)
                {
                    float t = 0.35F;
                    Color z = this.guiTexture.color;
                    z.a = Convert.ToSingle(t);
                    this.guiTexture.color = z;
                    cCamera++;
                    if(cCamera == 5)
                    {
                        cCamera = 1;
                    }
                    Debug.Log("Changement de caméra " + cCamera);
                    int a = cCamera;
                    if(a == 1)
                    {
                        camera1.camera.enabled = true;
                        camera2.camera.enabled = false;
                        camera3.camera.enabled = false;
                        camera4.camera.enabled = false;
                    }
                    else
                    {
                        if(a == 2)
                        {
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = true;
                            camera3.camera.enabled = false;
                            camera4.camera.enabled = false;
                        }
                        else
                        {
                            if(a == 3)
                            {
                                camera1.camera.enabled = false;
                                camera2.camera.enabled = false;
                                camera3.camera.enabled = true;
                                camera4.camera.enabled = false;
                            }
                            else
                            {
                                if(a == 4)
                                {
                                    camera1.camera.enabled = false;
                                    camera2.camera.enabled = false;
                                    camera3.camera.enabled = false;
                                    camera4.camera.enabled = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            if(Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition))
            {
                cCamera++;
                if(cCamera == 5)
                {
                    cCamera = 1;
                }
                Debug.Log("Changement de caméra " + cCamera);
                int z = cCamera;
                if(z == 1)
                {
                    camera1.camera.enabled = true;
                    camera2.camera.enabled = false;
                    camera3.camera.enabled = false;
                    camera4.camera.enabled = false;
                }
                else
                {
                    if(z == 2)
                    {
                        camera1.camera.enabled = false;
                        camera2.camera.enabled = true;
                        camera3.camera.enabled = false;
                        camera4.camera.enabled = false;
                    }
                    else
                    {
                        if(z == 3)
                        {
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = false;
                            camera3.camera.enabled = true;
                            camera4.camera.enabled = false;
                        }
                        else
                        {
                            if(z == 4)
                            {
                                camera1.camera.enabled = false;
                                camera2.camera.enabled = false;
                                camera3.camera.enabled = false;
                                camera4.camera.enabled = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
