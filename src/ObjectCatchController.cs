using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Котик в игре поимки: бегает из стороны в сторону со своей ловкостью и ждёт своё время поимки.
/// Брошенный клубок, пролетевший на глубине котика ближе его круга поимки и радиуса клубка, ловит его;
/// промах клубком, от которого можно убежать, и конец времени его отпускают
/// </summary>
public class ObjectCatchController : MonoBehaviour
{
    private static ObjectCatchController _instance;

    public Action OnObjectCatched;
    public Action OnObjectEscaped;

    [SerializeField] private Transform gameCat;
    [SerializeField] private GameObject highlight;
    [SerializeField] private Image timeBar;
    // how far the cat runs to either side of its place
    [SerializeField] private float runBounds;

    private CatInfo info;
    private Vector3 catPlace;
    private float direction;
    private float timeLeft;
    // the cat is in the game (neither caught nor escaped) and the game is not paused
    private bool isActive;
    private bool isRunning;
    private bool isTracking;
    private Transform ball;
    private Vector3 lastBallPos;

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        catPlace = gameCat.localPosition;
    }

    public static ObjectCatchController GetInstance()
    {
        return _instance;
    }

    void Update()
    {
        if (!isRunning)
            return;

        Vector3 pos = gameCat.localPosition;
        pos.x += direction * info.agility * Time.deltaTime;
        if (Mathf.Abs(pos.x - catPlace.x) >= runBounds)
        {
            pos.x = Mathf.Clamp(pos.x, catPlace.x - runBounds, catPlace.x + runBounds);
            direction = -direction;
        }
        gameCat.localPosition = pos;

        if (isTracking)
        {
            TrackBall();
        }

        if (!StaticData.tutorial && isActive)
        {
            timeLeft -= Time.deltaTime;
            timeBar.fillAmount = Mathf.Clamp01(timeLeft / info.catchTime);
            if (timeLeft <= 0)
            {
                ReleaseObject();
            }
        }
    }

    // the ball flies away from the player: it meets the cat where it passes the cat's depth
    private void TrackBall()
    {
        Vector3 ballPos = ball.position;
        float depth = gameCat.position.z;
        if (lastBallPos.z < depth && ballPos.z >= depth)
        {
            isTracking = false;
            Vector3 meet = Vector3.Lerp(lastBallPos, ballPos, (depth - lastBallPos.z) / (ballPos.z - lastBallPos.z));
            BallInfo ballInfo = StaticData.BallParams[StaticData.gameInfo.currentBall];
            float catchRadius = StaticData.tutorial ? StaticData.tutorialBallRad : ballInfo.catchRadius;
            if (Vector3.Distance(meet, gameCat.position) <= info.catchCircle + catchRadius)
            {
                Catch();
            }
            else if (!StaticData.tutorial && ballInfo.isEscapeAble)
            {
                ReleaseObject();
            }
        }
        lastBallPos = ballPos;
    }

    private void Catch()
    {
        isActive = isRunning = false;
        gameCat.gameObject.SetActive(false);
        if (OnObjectCatched != null)
        {
            OnObjectCatched();
        }
    }

    public void HighLightObject()
    {
        highlight.SetActive(true);
    }

    public void ReleaseObject()
    {
        if (!isActive)
            return;

        isActive = isRunning = isTracking = false;
        gameCat.gameObject.SetActive(false);
        if (OnObjectEscaped != null)
        {
            OnObjectEscaped();
        }
    }

    public void TurnOnTrack()
    {
        ball = ThrowController.GetInstance().GetCurrentBall().GetTransform();
        lastBallPos = ball.position;
        isTracking = true;
    }

    public void TurnOffTrack()
    {
        isTracking = false;
        highlight.SetActive(false);
    }

    public void Run()
    {
        info = StaticData.CatParams.First(x => x.id == StaticData.gameInfo.currentCatId);
        timeLeft = info.catchTime;
        timeBar.fillAmount = 1f;
        gameCat.localPosition = catPlace;
        direction = 1f;
        gameCat.gameObject.SetActive(true);
        highlight.SetActive(false);
        isTracking = false;
        isActive = isRunning = true;
    }

    public void RunFromPause()
    {
        isRunning = isActive;
    }

    public void Stop()
    {
        isRunning = false;
    }
}
