/*
 * Toggles coupling between truck and trailer from a GUI-texture button and moves the follow camera
 * to match. A new touch on mobile, or a mouse-down on other platforms, detaches if EngancheCamion
 * reports enganchado, and otherwise attaches only while its permitirEnganchar flag is set, which
 * that class's trigger callbacks maintain. Each change also updates CamionManejo.AttachedTrailer
 * and switches SmoothFollow between a near and a far preset.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonEngancharDesenganchar : MonoBehaviour
{
    public SmoothFollow smoothFollow;
    public CamionManejo truckScript;
    public EngancheCamion engancheAcopladoScript;
    /// <summary>
    /// Scratch values for the chosen preset, copied straight into smoothFollow.
    /// </summary>
    float newCameraPosition;
    float newCameraPivotPosition;
    public virtual void Start()
    {
        // Starts with the near preset, matching an uncoupled truck.
        NearCamera();
    }
    public virtual void Update()
    {
        // Mobile builds read touches while other platforms use the mouse, and both branches run
        // the same toggle.
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            for (int i = 0, count = Input.touches.Length; i < count; i++)
            {
                Touch touch = Input.touches[i];
                if(this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
                {
                    if(engancheAcopladoScript.enganchado)
                    {
                        truckScript.AttachedTrailer = false;
                        engancheAcopladoScript.Desenganchar();
                        NearCamera();
                    }
                    else
                    {
                        // Coupling is refused unless the hitches currently overlap, as reported by
                        // EngancheCamion.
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
                if(engancheAcopladoScript.enganchado)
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
        // The far preset pulls the camera back to distance 18 and height 8, compared with 10 and 5
        // for the near preset.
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
