/*
 * Lists eight screen anchor points: four corners, four edge midpoints.
 */
using System;
using UnityEngine;

[Serializable]
public enum AlignmentScreenpoint
{

    TopLeft,

    TopMiddle,

    TopRight,

    LeftMiddle,

    RightMiddle,

    BottomLeft,

    BottomMiddle,

    BottomRight,
}
