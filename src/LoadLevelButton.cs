/*
 * Shows a level-select button whose look and clickability depend on the level's state in
 * GameManager, and starts that level when pressed. Start caches the unlock flag and sets the
 * button and star textures. Update watches touch or mouse. CargarNivel stores the scene name in
 * the static GameManager.levelToLoad and opens the "loading" scene, where LoadLevel reads it back.
 */
using UnityEngine;

//create levels via button texture
public class LoadLevelButton : MonoBehaviour
{
   public int levelToLoad;
   public bool nivelDesbloqueado;
	private GameManager gameManagerScript;
	private GUITexture levelStars;

	
	public void Start()
	{
		gameManagerScript = GameObject.FindWithTag("GameManager").GetComponent("GameManager") as GameManager;
		// Only the exact string "unlocked" enables the button; any other state leaves it locked.
		if(gameManagerScript.EstadoNivel(levelToLoad) == "unlocked") 
		{
			nivelDesbloqueado = true;
		}
		else 
		{
			nivelDesbloqueado = false;
		}

		//to print out stars
		levelStars = this.gameObject.GetComponentsInChildren(typeof(GUITexture))[1] as GUITexture;
			
		if(nivelDesbloqueado)
		{
			//Button design
			guiTexture.texture = Resources.Load("BotonLevel" + levelToLoad) as Texture;
			// The star image name comes from the count, so 2 gives "Stars_2".
			levelStars.guiTexture.texture = Resources.Load("Stars_" + gameManagerScript.EstrellasNivel(levelToLoad)) as Texture;
		}else{
			//Button design
			guiTexture.texture = Resources.Load("BotonLevelCandado") as Texture;
			levelStars.guiTexture.texture = Resources.Load("Stars_0") as Texture;
		}
	}
	
	public void Update()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			foreach(Touch touch in Input.touches)
			{
				if(guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began && nivelDesbloqueado == true)
				{
					CargarNivel(levelToLoad.ToString());
				}
			}
		}else{
			if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && nivelDesbloqueado == true)
			{
					CargarNivel(levelToLoad.ToString());
			}
		}
	}
	
	public void CargarNivel(string levelToLoad)
	{
		// A level of 3 becomes "level_3".
		string nivelString = "level_" + levelToLoad;

		GameManager.levelToLoad = nivelString;
		Application.LoadLevel("loading");
	}
}
