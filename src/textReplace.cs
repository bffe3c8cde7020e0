using System;
using UnityEngine;

[Serializable]
public class textReplace : MonoBehaviour
{

    public GUIText targetGuiText;

    public textReplace()
    {
    }

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
