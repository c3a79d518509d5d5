/*
 * Shows modal dialogs over a shared general UI panel: achievement and daily quest results, new
 * quests, tutorial text, player name and sex, lure, energy and PvP count. The Show methods
 * activate the panel, fill and show their dialog, and subscribe HideUIPanel to the dialog's OnHide
 * so the panel goes away when the dialog closes. Some fields are typed as Dialog and cast to
 * AlertDialog when used, while others reach AlertDialog through GetComponent.
 */
using UnityEngine;
using UnityEngine.UI;

public class GeneralUIController : MonoBehaviour 
{
	private static GeneralUIController _instance;
	
	[SerializeField]
	private GameObject generalUIPanel;
	
	// windows  
	[SerializeField]
	private TakeAchieveWindow completeAchieveDialog = null;
	[SerializeField]
	private CompleteDailyQuestWindow completeQuestDialog = null;	
	[SerializeField]
	private TakeDailyQuestWindow getNewQuestWindow = null;	
		
	[SerializeField]
	private Dialog tutorialInfoWindow = null;	
	[SerializeField]
	private Dialog tutorialEndedWindow = null;	
	[SerializeField]
	private Dialog addLureDialog = null;	

    [SerializeField]
    private Dialog playerSexWindow = null;

	[SerializeField]
	private Dialog pvpAddCountWindow = null;
	
	[SerializeField]
	private Text playerNameFieldText;
	[SerializeField]
	private Dialog addEnergyDialog = null;

    [SerializeField]
    private InputField playerNameField;
	[SerializeField]
    private GameObject alreadyUsedNameLabel;
	

	// Use this for initialization
	private void Awake () {
		if (_instance == null)
			_instance = this;
		else
			Destroy(this.gameObject);
	}
	
	public static GeneralUIController GetInstance ()
	{
		return _instance;
	}	
	
	public void ShowAchieveCompleteWindow (Achieve ach)
	{
		ShowUIPanel();
		completeAchieveDialog.Show(ach.id);
		completeAchieveDialog.GetComponent<AlertDialog>().Show();
		completeAchieveDialog.GetComponent<AlertDialog>().OnHide += HideUIPanel;
	}
	
	public void ShowQuestCompleteWindow (DailyQuest dc)
	{
		ShowUIPanel();
		completeQuestDialog.Show(dc);
		completeQuestDialog.GetComponent<AlertDialog>().Show();
		completeQuestDialog.GetComponent<AlertDialog>().OnHide += HideUIPanel;
	}
	
	public void ShowTutorialInfo (string tutorialPart)
	{
		// The text and handler are set only when the window is not already active, so a repeated
		// call while it is open does nothing. On hide it asks TutorialManager to check its state
		// and then hides the panel.
		if (!tutorialInfoWindow.gameObject.activeSelf)
		{
			(tutorialInfoWindow as AlertDialog).OnHide += () => {TutorialManager.GetInstance().CheckState(); HideUIPanel();};
			(tutorialInfoWindow as AlertDialog).SetText(tutorialPart);
			ShowUIPanel();
			(tutorialInfoWindow as AlertDialog).Show();
		}
	}
	public void ShowTutorialEndedWindow()
	{
		(tutorialEndedWindow as AlertDialog).OnHide += () => {TutorialManager.GetInstance().CheckState(); HideUIPanel();};
		ShowUIPanel();
		(tutorialEndedWindow as AlertDialog).Show();
	}
	
	public void ShowNewQuestWindow (DailyQuest dc)
	{
		ShowUIPanel();
		getNewQuestWindow.Show(dc);
		getNewQuestWindow.GetComponent<AlertDialog>().Show();
		getNewQuestWindow.GetComponent<AlertDialog>().OnHide += HideUIPanel;
	}

	/// <summary>
	/// show true opens the window and false hides it. isUsed shows the already-used label and
	/// clears the typed name.
	/// </summary>
	public void ShowChoosePlayerSexWindow(bool show, bool isUsed)
	{
	    (playerSexWindow as AlertDialog).OnHide += HideUIPanel;
		if (show)
		{
		    ShowUIPanel();
		    playerNameFieldText.text = Localizator.GetTextValue("user_name_stub");
		    (playerSexWindow as AlertDialog).OnClickAction += () =>
		    {
		        Player.Instance.GetInfo().name = playerNameField.text;
		        Map.MapViewController.GetInstance().OnChoosePlayerSexButtonClick(playerSexWindow);
		    };
		    alreadyUsedNameLabel.SetActive(isUsed);
		    // Invoke finds HidePlayerNameLabel by its name string after 2 seconds, so renaming
		    // that method breaks the timed hide of the label.
		    Invoke("HidePlayerNameLabel", 2f);
		    if (isUsed)
		        playerNameField.text = string.Empty;
		    (playerSexWindow as AlertDialog).Show();
		}
		else
		    (playerSexWindow as AlertDialog).Hide();
	}

    public void HidePlayerNameLabel()
    {
        alreadyUsedNameLabel.SetActive(false); 
    }
		
	public void ShowAddLureDialog ()
	{
		ShowUIPanel();
		(addLureDialog as AlertDialog).Show();
		(addLureDialog as AlertDialog).OnHide += HideUIPanel;
		(addLureDialog as AlertDialog).OkAction += Map.MapController.GetInstance().OpenShop;
	}

	public void ShowAddEnergyDialog()
	{
		ShowUIPanel();
		// The NoEnergyWindow component on the same object fills its content before the alert
		// dialog itself is shown.
		addEnergyDialog.GetComponent<NoEnergyWindow>().Show();
		(addEnergyDialog as AlertDialog).Show();
		(addEnergyDialog as AlertDialog).OnHide += HideUIPanel;
	}
	
	public void ShowAddPvPCountWindow ()
	{
		ShowUIPanel();
		(pvpAddCountWindow as AlertDialog).OnHide += HideUIPanel;
		(pvpAddCountWindow as AlertDialog).Show();
        (pvpAddCountWindow as AlertDialog).OkAction += Map.MapViewController.GetInstance().AddPvPButtonClick;
	}

	private void ShowUIPanel ()
	{
        generalUIPanel.SetActive(true);
	}
	
	private void HideUIPanel ()
	{
        generalUIPanel.SetActive(false);
	}
}
