/*
 * Turns pointer input on the map into either an item pickup or continuous movement. On pointer
 * down it raycasts from mapCamera. If any hit carries a Catchable, Click handles the first
 * available one; otherwise isHolded is set, and Update keeps pushing a direction toward the
 * pointer into PlayerMotionController while it allows movement. Releasing the pointer clears the
 * hold and starts energy collection through OnStopped. Movement needs energy, and with none the
 * add-energy dialog opens instead.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickController : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    public Camera mapCamera;

    private RaycastHit[] mInfo;
   
    private Vector3 mClickPos;
    private Action<Vector3> OnMoved;
    private Action OnStopped;
    public Action OnItemClicked;
    public Action OnTestMoved;
    private bool isHolded;

    /// <summary>
    /// Both singletons must already exist when this runs, or GetInstance returns null here.
    /// </summary>
    private void Start()
    {
        OnMoved += PlayerMotionController.GetInstance().Move;
        OnStopped += EnergyController.GetInstance().CollectEnergy;
    }

    void Update()
    { 
        if (isHolded == true &&
            PlayerMotionController.GetInstance().IsMovable())
        {
            ClickMove();
        }
    }

    /// <summary>
    /// Acts on at most one item, because the loop breaks after the first available Catchable, so
    /// other items hit by the same ray are left alone. A cat switches the camera scene to
    /// GAME_VIEW, a ball adds one WOOL ball and money adds a random amount. Every case saves, and
    /// outside the tutorial it also removes the item from the centre tile's spawned list.
    /// </summary>
    void Click()
    {      
        for (int i = 0; i < mInfo.Length; i++)
        {
            var item = mInfo[i].collider.GetComponent<Catchable>();
            if(item != null && item.IsAvailable())
            {
                if (item.itemType == SpawnItemType.CAT)
                {
                    StaticData.gameInfo.currentCatId = item.GetItemInfo().itemId;
                    CameraSceneController.GetInstance().State = GameState.GAME_VIEW;
                    item.Catch();
                }
                else if (item.itemType == SpawnItemType.BALL)
                {
                    DailyQuestManager.GetInstance().ReceiveMsg(PlayerAction.FIND_BALL);
                    int balls = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[BallType.WOOL]));
                    Player.Instance.GetInfo().playerBalls[BallType.WOOL] = Base64Xor.Encode((++balls).ToString());
                    item.Catch();
                }
                else if(item.itemType == SpawnItemType.MONEY)
                {
                    // Random.Range with ints excludes the upper bound. At level 12 the range is 1
                    // to 2, and below level 5 both bounds are 1, so the gain is always 1.
                    int addValue = UnityEngine.Random.Range(1, 1 + Player.Instance.GetInfo().level / 5);
                    int money = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().money));
                    money += addValue;
                    Player.Instance.GetInfo().money = Base64Xor.Encode(money.ToString());
                    Map.MapViewController.GetInstance().ShowMoneyNotification("+" + addValue.ToString(), mClickPos);
                    item.Catch();
                    DailyQuestManager.GetInstance().ReceiveMsgWithParam(PlayerAction.FIND_MONEY, addValue);
                }
                StaticData.SaveData();
                if(!StaticData.tutorial &&
                    StaticData.gameInfo.spawnedItemsList.ContainsKey(World.GetInstance().GetCenterTile().GetInfo().TileTms) == true)
                {
                    StaticData.gameInfo.spawnedItemsList[World.GetInstance().GetCenterTile().GetInfo().TileTms].Remove(item.GetItemInfo());
                }
                if(OnItemClicked != null)
                {
                    OnItemClicked();
                }
                break;
            }
        }
    }

    void ClickMove()
    {
        if (!EnergyController.GetInstance().IsEmpty())
        {
            // Offset of the pointer from the screen centre: on a 1920x1080 screen, a pointer at
            // (1460, 540) gives (500, 0, 0), which normalizes to (1, 0, 0).
            Vector3 dir = new Vector3(Input.mousePosition.x - Screen.width / 2, Input.mousePosition.y - Screen.height / 2, 0);

            if (OnMoved != null)
            {
                OnMoved(dir.normalized);
            }

            if (StaticData.tutorial && OnTestMoved != null)
            {
                OnTestMoved();
            }
        }
        else
        {
            GeneralUIController.GetInstance().ShowAddEnergyDialog();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
       
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        mClickPos = Input.mousePosition;
        Ray ray = mapCamera.ScreenPointToRay(Input.mousePosition);
        mInfo = Physics.RaycastAll(ray, 500);
        bool res = mInfo.Where(x => x.collider.GetComponent<Catchable>() != null).Count() != 0;
        if (res == true)
        {
            Click();
        }
        else
        {
            isHolded = true;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isHolded = false;
        if(OnStopped != null)
        {
            OnStopped();
        }
    }
}
