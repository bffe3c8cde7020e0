/*
 * Stores mesh-combining settings for the inspector: source objects, result object, result name and
 * three flags; its methods do no work.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Simple Mesh Combine")]
public class SimpleMeshCombine : MonoBehaviour
{

    public GameObject[] combinedGameOjects;

    public GameObject combined;

    // name of the combined mesh-object
    public string meshName;

    public bool _advanced;

    public bool _savedPrefab;

    public bool _generateLightmapUV;

    public SimpleMeshCombine()
    {
        meshName = "Combined_Meshes";
    }

    public virtual void Main()
    {
    }
}
