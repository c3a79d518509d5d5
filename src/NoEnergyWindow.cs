/*
 * Energy-refill window with two paths: spend an energy potion or watch a rewarded video. The
 * potion count is stored encoded, so it is decoded and parsed on every read and re-encoded after
 * spending one. With no potions, the potion button opens the shop instead, and Show relabels the
 * button to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoEnergyWindow : MonoBehaviour
{
	[SerializeField]
	private Text energyCountText;
	[SerializeField]
	private Button usePotionButton;
    [SerializeField]
    private Text usePotionText;
	[SerializeField]
	private Button watchVideoForEnergyButton;

	void Awake()
	{
		// Listeners are added once in Awake, so Show can run repeatedly without duplicating them.
		usePotionButton.onClick.AddListener(UsePotionButtonClick);
		watchVideoForEnergyButton.onClick.AddListener(WatchVideoButtonClick);
	}

	public void Show()
	{
		int count = System.Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().energyPotionCount));
		energyCountText.text = "x" + count.ToString();
        // A count of zero or below switches the label to the buy text.
        usePotionText.text = count <= 0 ? Localizator.GetTextValue("energy_buy") : Localizator.GetTextValue("energy_use");
	}

	/// <summary>
	/// действие использования зелья энергии или открытия окна покупки
	/// </summary>
	private void UsePotionButtonClick()
	{
		int count = System.Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().energyPotionCount));
		if (count <= 0)
		{
			Map.MapController.GetInstance().OpenShop();
		}
		else
		{
			// Decrements the count, for example from 3 to 2, and writes the encoded string back
			// before energy is granted.
			count--;
			Player.Instance.GetInfo().energyPotionCount = Base64Xor.Encode(count.ToString());
			EnergyController.GetInstance().CollectEnergyForPotion();
		}
	}

	/// <summary>
	/// действие просмотра видео за энегрию
	/// </summary>
	private void WatchVideoButtonClick()
	{
		// Energy is granted only through the callback, when the ad layer calls it.
		Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, EnergyController.GetInstance().CollectEnergyForVideo);
	}
}
