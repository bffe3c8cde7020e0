/*
 * Moves a camera sideways between the x positions in camPos, one step per button press. cpos
 * indexes camPos and is clamped to its range. switchTo hides the button group and tweens the
 * camera. reshowBT runs at start and when each tween completes, so buttons return only after the
 * move finishes.
 */
using System;
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

[System.Serializable]
public class ScreenCamSwitcher : MonoBehaviour {
    public Camera cam;
    public bool canSwitch;
    public GameObject Bts;
    public float[] camPos;
    public int cpos;
    public GameObject leftbt, rightbt;

    public void Start() {
        reshowBT();
    }

    /// <summary>
    /// Any direction other than "left" steps right; at either end cpos stays put and the camera
    /// tweens to where it already is.
    /// </summary>
    public void switchTo(string direction) {
        Debug.Log("switchTo " + direction);
        if(direction == "left") {
            if(cpos > 0) cpos--;
        }   else {
            if(cpos < camPos.Length-1) cpos++;
        }
        Bts.gameObject.SetActive(false);
        TweenParms parms = new TweenParms()
            .OnComplete(reshowBT)
            .Prop("position", new Vector3(camPos[cpos], 6, -10))
            .Ease(EaseType.EaseInOutCubic)
            .Delay(0.1f);
        HOTween.To(cam.transform, 1, parms);
    }

    /// <summary>
    /// Both arrows are enabled first, then the one that cannot move further is hidden; a
    /// single-entry camPos hides both.
    /// </summary>
    public void reshowBT() {
        leftbt.gameObject.SetActive(true);
        rightbt.gameObject.SetActive(true);
        if(cpos == 0) leftbt.gameObject.SetActive(false);
        if(cpos == camPos.Length-1) rightbt.gameObject.SetActive(false);
        Bts.gameObject.SetActive(true);
    }

}
