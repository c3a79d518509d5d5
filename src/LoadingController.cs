/*
 * Runs at startup in a loading scene and stays alive across scene loads. Awake can wipe saved
 * progress, then loads static data, picks Russian or English from the system language and disables
 * screen sleep. Start initialises the notification, achievement, quest, stock and timer managers,
 * starts the splash countdown and sets up Parse for cloud battle data. When the countdown ends,
 * the next scene by build index loads. Pausing or quitting saves the last play time.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using UniRx;
using System;
using System.Collections.Generic;
using Parse;

public class LoadingController : MonoBehaviour 
{
	[SerializeField]
	private bool clearSettings = false;	
	
	[Header("Splash")]
	[SerializeField]
	private GameObject splash1, splash2;
	
	// Use this for initialization
	void Awake () 
	{
		if (clearSettings)
		    ClearSettings();
		StaticData.Init();
		Localizator.activeLanguage = 
                    Application.systemLanguage == SystemLanguage.Russian? Language.RU : Language.EN;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Start ()
	{
		NotificationManager.GetInstance().Init();
		AchievmentManager.GetInstance().Init();
		DailyQuestManager.GetInstance().LoadQuests();
		StockManager.GetInstance().Init();
		BaseTimerManager.GetInstance().Run();
		StopAllCoroutines();
		StartCoroutine(WaitForLoading(_define.splashScreenTimer));

	    // An InvalidOperationException from Parse setup or CloudBattleDataKeeper.Init is only
	    // logged, so startup continues.
	    try
	    {
            ParseInitializeBehaviour parseInit = new GameObject("ParseInitializeBehavior").AddComponent<ParseInitializeBehaviour>();
            parseInit.applicationID = "YOUR_PARSE_APPLICATION_ID";
            parseInit.dotnetKey = "YOUR_PARSE_DOTNET_KEY";
        
            CloudBattleDataKeeper.Init();
	    }
	    catch (InvalidOperationException e)
	    {
            Debug.Log(e.Message);
	    }
	}
	
	private void ClearSettings ()
	{
	    PlayerPrefs.DeleteAll();
		Serializator.RemoveProgress();
	}
	
	private void OnApplicationPause (bool pause) 
	{
		if (pause)
		{
			StaticData.gameInfo.lastTimePlayed = ConnectionManager.GetTime();
			StaticData.SaveData();
		}
	}

	private void OnApplicationQuit ()
	{
		StaticData.gameInfo.lastTimePlayed = ConnectionManager.GetTime();
		StaticData.SaveData();
		Analytics.LogEvent(_define.endSessionKey, new Dictionary<string, object> { { _define.endSessionKey, true } });
	}
	
	private void LoadNextScene ()
	{
	    StopAllCoroutines();
		// The count rises before the start-session event, so the third call sends "Session_3".
		StaticData.sessionCount++;
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
		Analytics.LogEvent(_define.startSessionKey, new Dictionary<string, object> { { _define.startSessionKey, "Session_" + StaticData.sessionCount } });
	}
	
	private IEnumerator WaitForLoading (int time)
	{
		int _counter = 0;
		splash1.SetActive(true);
		splash2.SetActive(false);
		while (true)
		{
			// The counter is tested before it is incremented. With time 5, the first five passes
			// each wait timeStep and the sixth loads the scene. The second splash replaces the
			// first on the third pass, after two waits.
			if (_counter++ >= time)
			{
				LoadNextScene();
				break; 
			}
			if (_counter >= 3)
			{
				splash1.SetActive(false);
				splash2.SetActive(true);
			}
			
			yield return new WaitForSeconds(_define.timeStep);
		}
	}

    private void LoadMapData()
    {
        string format = "http://203.0.113.10/osm/{0}/{1}/{2}/{3}.{4}?api_key={5}";
        string filter = "buildings,roads,water";
        string type = "json";
        int zoom = 16;
        string apiKey = _define.mapDebugKey;
        List<string> mapStrings = new List<string>();
        long startTileTMSX = 58230;
        long startTileTMSY = 25800;
        long endTileTMSX = 58244;
        long endTileTMSY = 25821;
        // End values are exclusive, so this makes 14 × 21 = 294 tile requests. Each JSON response
        // is saved to a file keyed by its tile coordinates, and errors are logged.
        for (long i = startTileTMSX; i < endTileTMSX; i ++)
        {
            for (long j = startTileTMSY; j < endTileTMSY; j++)
            {
                string url = string.Format(format, filter, zoom, i, j, type, apiKey);
                var name = new Vector2(i, j);
                ObservableWWW.Get(url).Subscribe(osmJson => {
                    Serializator.SaveMapInfoToFile(osmJson, name);
                }, Debug.LogException);
            }
        }
    }
}
