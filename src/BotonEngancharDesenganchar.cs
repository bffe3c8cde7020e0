using System;
using UnityEngine;

[Serializable]
public class BotonEngancharDesenganchar : MonoBehaviour
{
    public SmoothFollow smoothFollow;
    public CamionManejo truckScript;
    public EngancheCamion engancheAcopladoScript;
    float newCameraPosition;
    float newCameraPivotPosition;
    public virtual void Start()
    {
        NearCamera();
    }
    public virtual void Update()
    {
        bool x = true;
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            for (int u = 0, t = Input.touches.Length; u < t; u++)
            {
                Touch a = Input.touches[u];
                if(this.guiTexture.HitTest(a.position) && a.phase == TouchPhase.Began)
                {
                    if(engancheAcopladoScript.enganchado == x)
                    {
                        truckScript.AttachedTrailer = false;
                        engancheAcopladoScript.Desenganchar();
                        NearCamera();
                    }
                    else
                    {
                        if(engancheAcopladoScript.permitirEnganchar)
                        {
                            truckScript.AttachedTrailer = true;
                            engancheAcopladoScript.Enganchar();
                            FarCamera();
                        }
                    }
                }
            }
        }
        else
        {
            if(Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition))
            {
                if(engancheAcopladoScript.enganchado == x)
                {
                    truckScript.AttachedTrailer = false;
                    engancheAcopladoScript.Desenganchar();
                    NearCamera();
                }
                else
                {
                    if(engancheAcopladoScript.permitirEnganchar)
                    {
                        truckScript.AttachedTrailer = true;
                        engancheAcopladoScript.Enganchar();
                        FarCamera();
                    }
                }
            }
        }
    }
    public virtual void FarCamera()
    {
        newCameraPosition = 18;
        newCameraPivotPosition = 8;
        smoothFollow.distance = newCameraPosition;
        smoothFollow.height = newCameraPivotPosition;
    }
    public virtual void NearCamera()
    {
        newCameraPosition = 10;
        newCameraPivotPosition = 5;
        smoothFollow.distance = newCameraPosition;
        smoothFollow.height = newCameraPivotPosition;
    }
}
