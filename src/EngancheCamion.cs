/*
 * Tracks whether the truck hitch can couple, or is coupled, to the trailer. Trigger contact
 * between colliders tagged "EngancheCamion" and "EngancheAcoplado" shows the hitch icon and sets
 * permitirEnganchar. Enganchar and Desenganchar, called by the button, set enganchado and connect
 * or release the joint.
 */
using System;
using UnityEngine;

[Serializable]
public class EngancheCamion : MonoBehaviour
{
    public bool permitirEnganchar;
    public bool enganchado;
    public GUITexture guiEnganche;
    public Texture2D texturaEnganchar;
    public Texture2D texturatDesenganchar;
    public ConfigurableJoint cfgJoint;
    public Rigidbody engancheCamion;
    public virtual void Start()
    {
    }
    public virtual void OnTriggerStay(Collider other)
    {
        if(this.collider.tag == "EngancheCamion" && other.tag == "EngancheAcoplado" && !(enganchado))
        {
            guiEnganche.enabled = true;
            guiEnganche.texture = texturaEnganchar;
            permitirEnganchar = true;
        }
    }
    public virtual void OnTriggerExit(Collider other)
    {
        if(this.collider.tag == "EngancheCamion" && other.tag == "EngancheAcoplado" && !(enganchado))
        {
            guiEnganche.enabled = false;
        }
        // Cleared on any trigger exit, whatever the tags, so coupling needs a fresh overlap
        // reported by OnTriggerStay.
        permitirEnganchar = false;
    }
    public virtual void Enganchar()
    {
        enganchado = true;
        cfgJoint.connectedBody = engancheCamion;
        guiEnganche.texture = texturatDesenganchar;
    }
    public virtual void Desenganchar()
    {
        enganchado = false;
        cfgJoint.connectedBody = null;
    }
}
