// Unity engine stand-in (not Unity's physics): colliders, joints and a flat ground at y = 0, only what the game's scripts use.
// The host sets what the physics would report: wheel rpm, ground hits, trigger and collision messages.
using System;

namespace UnityEngine
{
    public enum ConfigurableJointMotion { Locked, Free }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float sidewaysSlip;
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Collider : Component { }
    public class Rigidbody : Component { }

    public class ConfigurableJoint : Component
    {
        public Rigidbody connectedBody;
        public ConfigurableJointMotion zMotion = ConfigurableJointMotion.Free;
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, suspensionDistance = 0.3f, steerAngle, motorTorque, brakeTorque, rpm;
        public WheelHit groundHit;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = groundHit;
            return true;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            hit = default;
            float length = MathF.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            if (direction.y >= 0 || origin.y < 0 || origin.y * length / -direction.y > distance) return false;
            hit.point = origin + direction * (origin.y / -direction.y);
            return true;
        }
    }
}
