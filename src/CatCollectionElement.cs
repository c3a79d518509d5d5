/*
 * One tile in a cat collection grid. Init binds the tile to a cat id, a click callback and a
 * collection mode. Show hides the tile when the player's level is too low. For owned cats it shows
 * the filled sprite, name and counter; otherwise it shows the empty sprite and a locked button.
 * Click writes the selected cat id into shared static game info and then invokes the callback, but
 * only for owned cats.
 */
using UnityEngine;
using UnityEngine.UI;
using Map;
using System;
using System.Linq;

public class CatCollectionElement : MonoBehaviour
{
	public int catID;

	private Image mImage;
	private Button mButton;

	private ColoredSwitchText mColored;

	[SerializeField]
	private Text catName;
	[SerializeField]
	private Text catsCount;

	private Action clickCallBack;
    private CollectionType itemType;

	private bool isOpened = true;
	private bool isAvailable = true;

	void Awake()
	{
		mImage = GetComponent<Image>();
		mButton = GetComponent<Button>();
		mColored = catName.GetComponent<ColoredSwitchText>();
		// Clears any listeners wired in the editor, so only the one added by Init reacts.
		mButton.onClick.RemoveAllListeners();
	}

    public void Init(int id, Action onClickAction, CollectionType type)
	{
		catID = id;
		clickCallBack = onClickAction;
        itemType = type;

		// Removing listeners first keeps repeated Init calls from stacking Click handlers.
		mButton.onClick.RemoveAllListeners();
		mButton.onClick.AddListener(Click);
	}

	public void Show()
	{
		CatInfo catParams = StaticData.CatParams.Where(x => x.id == catID).First();
		// Cats that need a higher level than the player's hide the whole tile instead of showing
		// it locked.
		isAvailable = Player.Instance.GetInfo().level >= catParams.levelOpen;

		if (isAvailable)
		{
			gameObject.SetActive(true);
			mImage = GetComponent<Image>();
			mButton = GetComponent<Button>();
			mColored = catName.GetComponent<ColoredSwitchText>();

			// A cat is owned when its id is a key in the player's cat dictionary; the value is the
			// owned count.
			if (Player.Instance.GetInfo().playerCatsList.ContainsKey(catID))
			{
				isOpened = true;
				mImage.sprite = StaticData.CatCollectionImages[catID];
				mColored.SetActive(true);
				catName.text = Localizator.GetCatName(catParams.id);

				SetCount(catParams.rarity == Rarity.UNIQUE);

				mButton.interactable = true;
			}
			else
			{
				mImage.sprite = StaticData.CatCollectionEmptyImages[catID];
				mButton.interactable = false;
				mColored.SetActive(false);
				// Unowned cats show the name localized for id 0 instead of their own name.
				catName.text = Localizator.GetCatName(0);
				isOpened = false;
			}
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	void Click()
	{
		// Unowned tiles are also non-interactable; this guard blocks the selection if Click is
		// still reached.
		if (isOpened)
		{
			StaticData.gameInfo.currentSelectedCatId = catID;
			if (clickCallBack != null)
			{
				clickCallBack();
			}
		}
	}

	/// <summary>
	/// The counter label depends on the mode. MY_CATS shows the owned count and BATTLE shows the
	/// cat's strength. Other modes leave the label untouched.
	/// </summary>
	void SetCount(bool isUnique)
	{
        if (itemType == CollectionType.MY_CATS)
        {
            if (!isUnique)
            {
                int allCount = Player.Instance.GetInfo().playerCatsList[catID];
                // Counts of 1000 and above are shown in thousands using integer division: 2499
                // gives "2k", while 999 stays "999".
                int viewCount = allCount / 1000;
                catsCount.gameObject.SetActive(true);
                catsCount.text = viewCount == 0 ? allCount.ToString() : viewCount.ToString() + "k";
            }
            else
            {
                // Unique cats show no count at all.
                catsCount.gameObject.SetActive(false);
            }
        }
        else if (itemType == CollectionType.BATTLE)
        {
            CatInfo currCat = StaticData.CatParams.Where(x => x.id == catID).First();
            catsCount.text = currCat.stength.ToString();
        }
	}
}
