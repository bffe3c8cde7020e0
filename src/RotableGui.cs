using System;
using UnityEngine;

/// <summary>
/// Draws the steering-wheel texture rotated to follow SteeringWheel.angle, and publishes in trabado
/// whether the last angle change was held back.
/// </summary>
[System.Serializable]
public class RotableGui : MonoBehaviour
{
	public  SteeringWheel steeringWheelScript;
	public  Texture2D texture;
	
	public  Color color = Color.white;
	public  float angle;
	
	public  Vector2 size = new Vector2(180, 180);

	public  AlignmentScreenpoint ScreenpointToAlign = AlignmentScreenpoint.TopLeft;
	/// <summary>
	/// The screen point to align: Top left corner of the screen.
	/// If you chose MiddleRight, the icon will snap to the middle of the right edge of the screen.
	/// </summary>
	
	public  Vector2 relativePosition = new Vector2(10, 10);
	/// <summary>
	/// The relative position to the chosen screen point.
	/// </summary>
		
	private  Vector2 pos = new Vector2(0, 0);
	// The calculated position of the icon
	
	private Rect rect; 
	private Vector2 pivot;
	private float Scale;
	private float XDecal;
	public string trabado = "";


	public void Start()
	{
		// Integer arithmetic before the float store: width 960 gives 256, width 800 gives 213
		// (213.33 truncated).
		size.x = Screen.width * 128 / 480;
		size.y = size.x;

		XDecal = size.x;
		pivot = new Vector2 (XDecal/2, XDecal/2);

		// 10 / size.x is float division, so the extra offset is tiny: size 256 gives (128.04,
		// -128.04).
		relativePosition = new Vector2 (size.x / 2 + 10 / size.x, -(size.x / 2 + 10 / size.x));

		// Only the second call's value is kept, so the wheel's pivotPoint ends as (size.x/2,
		// size.x/2).
		steeringWheelScript.resetPivot(new Vector2 (size.x, size.y));
		steeringWheelScript.resetPivot (pivot);

		// Must run after size and relativePosition are set, since rect and pivot are derived from
		// them.
		UpdateSettings();
	}

	public void Update()
	{
	}
				
	public void UpdateSettings()
	{	
		// Calculate the position you should use in OnGUI
		var CurrentPosition = Vector2.zero;
	
		if(ScreenpointToAlign == AlignmentScreenpoint.TopLeft)
			CurrentPosition = new Vector2(0,0);
		else if(ScreenpointToAlign == AlignmentScreenpoint.TopMiddle)
			CurrentPosition = new Vector2(Screen.width/2, 0);
		else if(ScreenpointToAlign == AlignmentScreenpoint.TopRight)
			CurrentPosition = new Vector2(Screen.width, 0);
		else if(ScreenpointToAlign == AlignmentScreenpoint.LeftMiddle)
			CurrentPosition = new Vector2(0, Screen.height/2);
		else if(ScreenpointToAlign == AlignmentScreenpoint.RightMiddle)
			CurrentPosition = new Vector2(Screen.width, Screen.height/2);
		else if(ScreenpointToAlign == AlignmentScreenpoint.BottomLeft)
			CurrentPosition = new Vector2(0, Screen.height);
		else if(ScreenpointToAlign == AlignmentScreenpoint.BottomMiddle)
			CurrentPosition = new Vector2(Screen.width/2, Screen.height);
		else if(ScreenpointToAlign == AlignmentScreenpoint.BottomRight)
			CurrentPosition = new Vector2(Screen.width, Screen.height);

		pos =  CurrentPosition + relativePosition;
		// The position and size of the rectangle to use in GUI.DrawTexture
		rect = new Rect (pos.x - (size.x * 0.5f), pos.y - (size.y * 0.5f), size.x, size.y);

		// Defining the center around which the rotation occurs
		pivot = new Vector2 (rect.xMin + (rect.width * 0.5f), rect.yMin + (rect.height * 0.5f));

	}
	
	public void OnGUI ()
	{
		
		float lastAngle = angle;

		angle = -steeringWheelScript.angle;

		// Reset every call. SteeringWheel treats null and "" alike as "not held".
		trabado = null;

		// A jump of more than 180 degrees in one call keeps the previous angle. For example, last
		// 170 and new -170 differ by 340, so the angle stays 170 and trabado is "derecha".
		if (!(lastAngle - angle <= 180)) {
			trabado = "derecha";
			angle = lastAngle;
		}

		if (!(angle - lastAngle <= 180)) {
			trabado = "izquierda";
			angle = lastAngle;
		}

			
		// RotateAroundPivot changes GUI.matrix, so it is saved here and restored after drawing.
		var t = GUI.matrix;
		
		GUIUtility.RotateAroundPivot(-angle,  pivot);
		GUI.color = color;
		// In gyro mode the texture is not drawn.
		if (steeringWheelScript.mode == "gyro")
						return;
		GUI.DrawTexture(rect, texture);
		GUI.matrix = t;
			
	}
		
}
