using System;
using UnityEngine;

[Serializable]
public class lookatParking : MonoBehaviour
{

    private GameObject parking;

    public lookatParking()
    {
    }

    // Use this for initialization
    public virtual void Start()
    {
        // Looked up once by name; without an object named ZoneParking, Update throws every frame.
        parking = GameObject.Find("ZoneParking");
    }

    // Update is called once per frame
    public virtual void Update()
    {
        this.transform.LookAt(parking.transform);
    }

    public virtual void Main()
    {
    }
}
