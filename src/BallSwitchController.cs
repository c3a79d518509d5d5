/*
 * Keeps one instance that cycles through a fixed array of ball objects, shows exactly one of them
 * at a time and announces each pick through OnSelected. Run resets the selection to defaultIndex
 * and shows both arrow buttons. SelectNext and SelectPrev move one slot and do not wrap around.
 * CheckEnabledBalls then hides an arrow at either end, or where the neighbouring ball type has no
 * stock in the player's data. Stop only hides the arrows.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class BallSwitchController : MonoBehaviour
{
    /// <summary>
    /// The first Awake sets this field, and any later copy destroys its own GameObject, so
    /// GetInstance returns the first instance.
    /// </summary>
    private static BallSwitchController _instance;

    [SerializeField] AnimatedBall[] pull;

    public int defaultIndex;
    public GameObject rightButton;
    public GameObject leftButton;
    private int mCurrIndex;
    public Action<AnimatedBall> OnSelected;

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
    }

    // Use this for initialization
    void Start()
    {
        mCurrIndex = defaultIndex;
        SetDefault();
    }

    public static BallSwitchController GetInstance()
    {
        return _instance;
    }

    public void Run()
    {
        mCurrIndex = defaultIndex;
        ShowButtons();
        SetDefault();
    }

    public void Stop()
    {
        HideButtons();
    }

    private void SetDefault()
    {
        SelectBall(mCurrIndex);
    }

    public void SelectNext()
    {
        if (mCurrIndex < pull.Length - 1)
        {
            Mathf.Clamp(++mCurrIndex, 0, pull.Length - 1);

            for (int i = 0; i < pull.Length; i++)
            {
                pull[i].gameObject.SetActive(false);
            }

            SelectBall(mCurrIndex);
        }
    }

    public void SelectPrev()
    {
        if (mCurrIndex > 0)
        {
            Mathf.Clamp(--mCurrIndex, 0, pull.Length - 1);

            for (int i = 0; i < pull.Length; i++)
            {
                pull[i].gameObject.SetActive(false);
            }

            SelectBall(mCurrIndex);
        }
    }

    /// <summary>
    /// Deactivates every ball before activating the chosen one, so only one stays visible. The
    /// index must lie within pull or this throws.
    /// </summary>
    private void SelectBall(int index)
    {
        for (int i = 0; i < pull.Length; i++)
        {
            pull[i].gameObject.SetActive(false);
        }

        pull[index].gameObject.SetActive(true);
        if (OnSelected != null)
        {
            OnSelected(pull[index]);
        }
    }

    /// <summary>
    /// This method only hides buttons and never shows them, so Run or ShowButtons must have shown
    /// both first. Counts come from playerBalls, keyed by the neighbour's balltype. Example with
    /// three balls at index 1: if the ball at index 0 has count 0 and the one at index 2 has 4,
    /// only the left arrow is hidden.
    /// </summary>
    public void CheckEnabledBalls()
    {
        if (mCurrIndex == 0)
        {
            leftButton.SetActive(false);
            if (pull.Length > 1 && Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[pull[mCurrIndex + 1].balltype])) <= 0)
                rightButton.SetActive(false);
        }
        else if (mCurrIndex == pull.Length - 1)
        {
            rightButton.SetActive(false);
            if (Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[pull[mCurrIndex - 1].balltype])) <= 0)
                leftButton.SetActive(false);
        }
        else
        {
            int prevCount = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[pull[mCurrIndex - 1].balltype]));
            int nextCount = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[pull[mCurrIndex + 1].balltype]));
            if (prevCount <= 0)
            {
                leftButton.SetActive(false);
            }
            if (nextCount <= 0)
            {
                rightButton.SetActive(false);
            }
        }
    }

    public void ShowButtons()
    {
        rightButton.SetActive(true);
        leftButton.SetActive(true);
    }

    public void HideButtons()
    {
        rightButton.SetActive(false);
        leftButton.SetActive(false);
    }
}
