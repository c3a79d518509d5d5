/*
 * Logs one game-action analytics event each time State is assigned, even when the value is
 * unchanged. The state decides which key in the event's parameter dictionary is set to true. It is
 * a scene-level singleton: the first instance registers itself in Awake, and later copies destroy
 * their GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameAnalyticsManager : MonoBehaviour
{
	private static GameAnalyticsManager _instance;
	
	private GameState _state;

	public GameState State
	{
		get
		{ 
			return _state;
		}
		set 
		{
			// The field is written before sending because SendAnalytics switches on _state.
			_state = value;
			SendAnalytics();
		}
	}
	
	private void Awake ()
	{
		if (_instance == null)
			_instance = this;
		else
			Destroy(this.gameObject);
	}
	
	public static GameAnalyticsManager GetInstance ()
	{
		return _instance;
	}
	
	private void SendAnalytics()
	{
		// A state with no case below logs nothing.
		switch (_state)
		{
            case GameState.MENU:
			// MENU and PLAYER_MENU report the same parameter key.
			Analytics.LogEvent(_define.gameActionKey, new Dictionary<string, object> { { _define.playerMenuActionKey, true } });
			break;
		case GameState.MAP_VIEW:
			Analytics.LogEvent(_define.gameActionKey, new Dictionary<string, object> { { _define.mapActionKey, true } });
			break;
		case GameState.GAME_VIEW:
			Analytics.LogEvent(_define.gameActionKey, new Dictionary<string, object> { { _define.gameScreenActionKey, true } });
			break;
		case GameState.PLAYER_MENU:
			Analytics.LogEvent(_define.gameActionKey, new Dictionary<string, object> { { _define.playerMenuActionKey, true } });
			break;
		case GameState.SHOP_VIEW:
			Analytics.LogEvent(_define.gameActionKey, new Dictionary<string, object> { { _define.playerShopActionKey, true } });
			break;
		case GameState.COLLECTION_VIEW:
			Analytics.LogEvent(_define.gameActionKey, new Dictionary<string, object> { { _define.catCollectionActionKey, true } });
			break;
		case GameState.WHEEL_OF_FORTUNE:
			Analytics.LogEvent(_define.gameActionKey, new Dictionary<string, object> { { _define.wheelActionKey, true } });
			break;
		}
	}
}
