// Replacement for the Standard Assets follow camera (not its code): each LateUpdate its camera stands
// distance behind and height above the target, looking at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;

    public void LateUpdate()
    {
        if (!target) return;
        transform.position = target.position + Quaternion.Euler(0, target.eulerAngles.y, 0) * new Vector3(0, height, -distance);
        transform.LookAt(target);
    }
}
