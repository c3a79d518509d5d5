using UnityEngine;

/// <summary>
/// Коллекция котов игрока: в меню игрока (MY_CATS) показывает количество, в битве (BATTLE) силу;
/// нажатие на пойманного кота выбирает его
/// </summary>
public class CatCollection : MonoBehaviour
{
	[SerializeField]
	private CollectionType collectionType;

	void Start()
	{
		foreach (Transform child in transform)
		{
			CatCollectionElement element = child.GetComponent<CatCollectionElement>();
			element.Init(element.catID, OnCatSelected, collectionType);
			element.Show();
		}
	}

	private void OnCatSelected()
	{
		Debug.Log("selected cat " + StaticData.gameInfo.currentSelectedCatId);
	}
}
