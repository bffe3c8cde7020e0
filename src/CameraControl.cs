/*
 * Cycles through four cameras from one GUI-texture button, keeping exactly one of them enabled.
 * The index cCamera tracks which camera is active. Start sets it to 1 and enables camera1, and
 * each new touch on mobile or mouse-down on other platforms advances it by one, wrapping from 4
 * back to 1. After advancing, an if-chain enables the matching camera and disables the other
 * three. The button texture is kept faint and brightens slightly on a touch.
 */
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
    /// <summary>
    /// Active camera number, 1 to 4 once Start has run and 0 before it.
    /// </summary>
    int cCamera;
    public virtual void Start()
    {
        // Start makes the index and the enabled camera agree from the first frame, which the cycle
        // relies on.
        cCamera = 1;
        camera1.camera.enabled = true;
        camera2.camera.enabled = false;
        camera3.camera.enabled = false;
        camera4.camera.enabled = false;
    }
    public virtual void Update()
    {
        // Alpha is forced to 0.2 every frame, so the 0.35 set on a touch lasts only until the next
        // Update.
        Color color = this.guiTexture.color;
        color.a = 0.2F;
        this.guiTexture.color = color;
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            for (int i = 0, count = Input.touches.Length; i < count; i++)
            {
                Touch touch = Input.touches[i];
                // Only Began touches count, so a held finger advances the camera once rather than
                // every frame.
                if(this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
                {
                    Color touchedColor = this.guiTexture.color;
                    touchedColor.a = 0.35F;
                    this.guiTexture.color = touchedColor;
                    cCamera++;
                    // From camera 4 the increment gives 5, which resets to 1, so the order is 1,
                    // 2, 3, 4, 1.
                    if(cCamera == 5)
                    {
                        cCamera = 1;
                    }
                    // Logs the new camera number to the console on every switch.
                    Debug.Log("Changement de caméra " + cCamera);
                    // Each branch writes all four enabled flags, so the previously active camera
                    // is switched off without needing to be tracked.
                    if(cCamera == 1)
                    {
                        camera1.camera.enabled = true;
                        camera2.camera.enabled = false;
                        camera3.camera.enabled = false;
                        camera4.camera.enabled = false;
                    }
                    else
                    {
                        if(cCamera == 2)
                        {
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = true;
                            camera3.camera.enabled = false;
                            camera4.camera.enabled = false;
                        }
                        else
                        {
                            if(cCamera == 3)
                            {
                                camera1.camera.enabled = false;
                                camera2.camera.enabled = false;
                                camera3.camera.enabled = true;
                                camera4.camera.enabled = false;
                            }
                            else
                            {
                                if(cCamera == 4)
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
            // The desktop path repeats the same advance-and-enable logic but leaves the alpha at
            // 0.2 on a click.
            if(Input.GetMouseButtonDown(0) && this.guiTexture.HitTest(Input.mousePosition))
            {
                cCamera++;
                if(cCamera == 5)
                {
                    cCamera = 1;
                }
                Debug.Log("Changement de caméra " + cCamera);
                if(cCamera == 1)
                {
                    camera1.camera.enabled = true;
                    camera2.camera.enabled = false;
                    camera3.camera.enabled = false;
                    camera4.camera.enabled = false;
                }
                else
                {
                    if(cCamera == 2)
                    {
                        camera1.camera.enabled = false;
                        camera2.camera.enabled = true;
                        camera3.camera.enabled = false;
                        camera4.camera.enabled = false;
                    }
                    else
                    {
                        if(cCamera == 3)
                        {
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = false;
                            camera3.camera.enabled = true;
                            camera4.camera.enabled = false;
                        }
                        else
                        {
                            if(cCamera == 4)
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
