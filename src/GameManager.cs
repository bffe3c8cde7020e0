using UnityEngine;

//keeps the level to load between scenes and reads the saved progress of each level
public class GameManager : MonoBehaviour
{
	public static string levelToLoad;

	public string EstadoNivel(int nivel)
	{
		if(nivel == 1)
		{
			return "unlocked";
		}
		return PlayerPrefs.GetString("EstadoNivel" + nivel, "locked");
	}

	public int EstrellasNivel(int nivel)
	{
		return PlayerPrefs.GetInt("EstrellasNivel" + nivel, 0);
	}
}
