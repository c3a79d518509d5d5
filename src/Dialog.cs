/*
 * Base window that shows and hides by toggling its GameObject, plus AlertDialog, which adds
 * localized message and button labels and one-shot callbacks. Every Hide clears all three
 * AlertDialog actions, so callers must set them again each time the dialog opens.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Окно интерфейса: показывается и скрывается вместе со своим объектом
/// </summary>
public class Dialog : MonoBehaviour
{
    [SerializeField]
    protected Text titleText;

    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }

    public void SetTitle(string key)
    {
        titleText.text = Localizator.GetTextValue(key);
    }
}

/// <summary>
/// Окно с текстом и кнопками Ok/Close. Подписки на события действуют до закрытия окна
/// </summary>
public class AlertDialog : Dialog
{
    [SerializeField]
    private Text messageText;
    [SerializeField]
    private Text okButtonText;
    [SerializeField]
    private Text closeButtonText;

    public Action OnHide;
    public Action OnClickAction;
    public Action OkAction;

    public void SetText(string key)
    {
        messageText.text = Localizator.GetTextValue(key);
    }

    public void SetButtonsText(string okKey, string closeKey)
    {
        okButtonText.text = Localizator.GetTextValue(okKey);
        // The close label may be unset, and then closeKey is ignored.
        if (closeButtonText != null)
            closeButtonText.text = Localizator.GetTextValue(closeKey);
    }

    public void OnOkButtonClick()
    {
        if (OkAction != null)
            OkAction();
        if (OnClickAction != null)
            OnClickAction();
        // OkAction runs first, then OnClickAction, and both run before the dialog hides and calls
        // OnHide.
        Hide();
    }

    public override void Hide()
    {
        base.Hide();
        // OnHide is copied to a local before the fields are cleared. It still runs once, and any
        // actions it sets for the next showing are not wiped.
        var hide = OnHide;
        OkAction = null;
        OnClickAction = null;
        OnHide = null;
        if (hide != null)
            hide();
    }
}
