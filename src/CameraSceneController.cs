/*
 * Switches between a map view and a game view inside one scene. Setting State turns two serialized
 * object lists on or off, chooses which camera GetActiveCamera returns, and starts the game
 * controller or starts or stops the map controller. Awake keeps the first instance as the
 * singleton. Start forces the map view and then initialises the energy controller.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class CameraSceneController : MonoBehaviour 
{
	private static CameraSceneController _instance;
	// objects for managing into Map scene
	[SerializeField]
	[Header("Objects needs activated for map")]
	private List<GameObject> mapObjects;
	
	[Header("Objects needs activated for game")]
	[SerializeField]
	private List<GameObject> gameObjects;
	
	[SerializeField]
	private Camera mapCamera;
	[SerializeField]
	private Camera gameCamera;
	
	private Camera mCamera;
	
	private GameState _state = GameState.MAP_VIEW;
	public GameState State
	{
		get { return _state; }
		set 
		{
			_state = value;
			
			// Only GAME_VIEW and MAP_VIEW change the scene; any other state is just stored. The
			// old view's objects go off before the new ones come on.
			if (_state == GameState.GAME_VIEW)
			{
				SetActiveMapScene(false);
				SetActiveGameScene(true);
				Game.GameController.GetInstance().Run();
			}
			if (_state == GameState.MAP_VIEW)
			{
				SetActiveGameScene(false);
				SetActiveMapScene(true);
			}
				
		}
	}
	
	void Awake ()
	{
		if (_instance == null)
			_instance = this;
		else
			Destroy(this.gameObject);
	}
	
	void Start ()
	{
		Init();
	    EnergyController.GetInstance().Init();
	}
	
	public static CameraSceneController GetInstance ()
	{
		return _instance;
	}
	
	private void Init ()
	{
		State = GameState.MAP_VIEW;
	}	
	
	public Camera GetActiveCamera ()
	{
		return mCamera;
	}
	
	private void SetActiveGameScene (bool isActive)
	{

		
		for (int i = 0 ; i < gameObjects.Count ; i ++)
			gameObjects[i].SetActive(isActive);

		
		// mCamera changes only when a view is activated, so it keeps the last active view's
		// camera.
		if (isActive)
			mCamera = gameCamera;
			
	}
	
	private void SetActiveMapScene (bool isActive)
	{

		for (int i = 0; i < mapObjects.Count ; i++)
		{
			// Null entries in the map list are skipped.
			if (mapObjects[i] != null)
			    mapObjects[i].SetActive(isActive);

		}
		if (isActive)
		{
			mCamera = mapCamera;
			// Showing the map also runs MapController, and hiding it calls Stop, so every switch
			// to the game view pauses the map's timers.
			Map.MapController.GetInstance().Run();
		}
		else
			Map.MapController.GetInstance().Stop();
	}
}
