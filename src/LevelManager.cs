/*
 * Choosing a control mode passes it to the steering wheel and hides the control panel; GameOver
 * sets the static end flag, writes the message and shows its panel.
 */
using UnityEngine;

//control choice and end of the level
public class LevelManager : MonoBehaviour
{
	public static bool gameEnded;
	public SteeringWheel steeringWheelScript;
	public GameObject panelControles;
	public GameObject panelGameOver;
	public GUIText textoGameOver;

	public void controlselected(string mode)
	{
		steeringWheelScript.setMode(mode);
		panelControles.SetActive(false);
	}

	public void GameOver(string message)
	{
		gameEnded = true;
		textoGameOver.text = message;
		panelGameOver.SetActive(true);
	}
}
