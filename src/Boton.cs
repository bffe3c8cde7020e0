/*
 * Serializable enum naming three buttons, with values 0 to 2.
 */
using System;
using UnityEngine;

[Serializable]
public enum Boton
{

    menu,

    repetir,

    siguiente,
}
