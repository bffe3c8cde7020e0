/*
 * On start, loads the scene named in GameManager.levelToLoad.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour
{
   public string levelToLoad;
   public void Start ()
    {
		Application.LoadLevel(GameManager.levelToLoad);
	}

}
