using UnityEngine;
using UnityEngine.EventSystems;
using System;

/*
 * This class handles a player's touch on the screen.
 * Implements Unity 4.6 UI system interfaces for responding to touches.
 * Runs two listeners: one for a touch beginning another for a touch ending.
 *  Dragging is when the player moves her finger along the screen after the down event. 
 *  This class tracks the beginning point of a drag and the end point to find the direction
 *  of the movement by comparing those two locations.
 *  Then it uses the length of the swipe to determine how strong the throw is.
 *  Once the strength and direction are determined, the current pickup Object is then thrown.
 *  
 * */

public class ThrowController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	// instance
	private static ThrowController _instance;

	public float minDistance;
	
	[SerializeField]
	private AnimatedBall ball;
	[SerializeField]
	private AnimatedBall defaultBall;
	
	private Vector2 mDir;
	
	// hold the begin and end position of the swipe
	private Vector2 mBeginPoint;
	private Vector2 mEndPoint;
	
	private Action OnCatched;
	private Action OnMissed;
	public Action OnThrowed;
	public Action OnBallReturned;
	
	public Vector3 lowBounds;
	public Vector3 highBounds;
	
	private Vector3 currBallPos;
	private bool isTracking = false;

	/// <summary>
	/// A begin point is recorded only while the ball is in DEFAULT.
	/// </summary>
	void IPointerDownHandler.OnPointerDown (PointerEventData eventData)
	{
		if (ball.GetState() == BallStates.DEFAULT)
		{
			// get the touch beginning
			mBeginPoint = eventData.position;
			ObjectCatchController.GetInstance().HighLightObject();
		}
	}

	// Check when the touch ends
	void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
	{
		// Counts are stored encoded per ball type and decoded on every release. The tutorial
		// ignores the count.
		int ballCount = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[StaticData.gameInfo.currentBall]));
		if (ballCount > 0 || StaticData.tutorial)
		{
			// A zero begin point means no press was recorded or the press was already used, so the
			// release is ignored.
			if (ball.GetState() == BallStates.DEFAULT && mBeginPoint != Vector2.zero)
			{
				// Find the ending point of the swipe
				mEndPoint = eventData.position;
				
				//Checks the distance from the beginning off the swipe 
				//to find if it is over the specified limit.
				if (Vector2.Distance (mBeginPoint, mEndPoint) >= minDistance)
				{
					// force of throw depends on the length of swipe

					float dist = Vector2.SqrMagnitude(mEndPoint - mBeginPoint) / Screen.dpi;
					ball.Throw(CalculateDir() * dist / 3);
					
					// Clearing the begin point stops a second release from throwing again without
					// a new press.
					mBeginPoint = Vector2.zero;
					
					if (OnThrowed != null)
						OnThrowed();
						
					// Tracking starts with the throw, so a ball that leaves the bounds is reset.
					SetTrackable(true);
					DailyQuestManager.GetInstance().ReceiveMsg(PlayerAction.SPEND_BALL);
					
					// Achievement messages are sent only outside the tutorial and at level 5 or
					// above.
					if (!StaticData.tutorial && Player.Instance.GetInfo().level >= 5){
						AchievmentManager.GetInstance().ReceiveMsg(PlayerAction.SPEND_BALL);
						AchievmentManager.GetInstance().ReceiveMsg(PlayerAction.CATCH_ATTEMPT);
						if (ball.balltype == BallType.GOLD)
							AchievmentManager.GetInstance().ReceiveMsg(PlayerAction.SPEND_GOLDEN_BALL);
						if (ball.balltype == BallType.SILVER)
							AchievmentManager.GetInstance().ReceiveMsg(PlayerAction.SPEND_SILVER_BALL);
					}

				}else
				{
					// if finger not move, reset begin point
					mBeginPoint = Vector2.zero;
				}
				
			}
		}
	}

	// Start the instance.
	void Awake ()
	{
		if (_instance == null)
			_instance = this;
		else
			Destroy(this.gameObject);
	}

	void Update ()
	{
		TrackBallPosition();
	}

	public static ThrowController GetInstance ()
	{
		return _instance;
	}

	public void Run ()
	{
		isTracking = false;
		SetDefault();
	}
	
	public void Stop ()
	{
		isTracking = false;
		HideCurrBall();
	}
	
	// ball properties
	
	private void SetDefault ()
	{
		SetBall(defaultBall);
	}
	
	public AnimatedBall GetCurrentBall ()
	{
		return ball;
	}
	
	public void SetBall (AnimatedBall newBall)
	{
		ball = newBall;
		// Removing the handler before adding it keeps exactly one subscription when the same ball
		// is set again.
		ball.OnReady -= SetDefaultThrowState;
		ball.OnReady += SetDefaultThrowState;
		ball.SetDefault();
		
		StaticData.gameInfo.currentBall = ball.balltype;
		Game.GameViewController.GetInstance().UpdatePlayerBalls();
	}
	
	public void ShowCurrBall ()
	{
		ball.gameObject.SetActive(true);
		ball.SetDefault();
	}
	
	public void HideCurrBall ()
	{
		ball.gameObject.SetActive(false);
	}
	
	private void SetDefaultThrowState ()
	{
		if (OnBallReturned != null)
			OnBallReturned();
	}

	// Calculate the direction of the drag.
	private Vector3 CalculateDir()
	{
		Vector2 dir = (mEndPoint - mBeginPoint).normalized;
		// Swipe y drives both height and depth, while x is sideways. For example, (0.6, 0.8)
		// becomes (0.6, 0.8, 0.8).
		return new Vector3(dir.x, dir.y, dir.y);
	}
	
	// try to return normal position for disappeared ball
	private void TrackBallPosition ()
	{
		if (isTracking)
		{
			currBallPos = ball.GetTransform().localPosition;
			// Touching any bound counts as out. The ball is then reset and tracking stops until
			// the next throw.
			if (currBallPos.x >= highBounds.x ||
				currBallPos.x <= lowBounds.x ||
				currBallPos.y >= highBounds.y ||
				currBallPos.y <= lowBounds.y ||
				currBallPos.z >= highBounds.z ||
				currBallPos.z <= lowBounds.z)
			{
				ball.SetDefault();
				isTracking = false;
			}
		}
	}
	
	public void SetTrackable (bool isTrack)
	{
		isTracking = isTrack;
	}
}
