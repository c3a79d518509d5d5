/*
 * Runs the map tutorial as a four-step state machine whose step lives in PlayerPrefs under
 * tutorialStepKey. LoadState reads the step, Run shows that step's window or lure, and CheckState
 * acts when that window is closed. ShowMapPart hooks the click controller, so walking moves WALK
 * to LURE and a tap during CATCH moves to END. SetStep saves every change at once, which lets a
 * restart resume at the same step.
 */
using System;
using UnityEngine;
using Map;

/// <summary>
/// Обучение на карте: пройтись (tutorial_2), приманить котика (tutorial_1), поймать его - мячи при этом
/// не тратятся, - и окно fin_tutorial. Шаг сохраняется, перезапуск продолжает с него
/// </summary>
public class TutorialManager : MonoBehaviour
{
    /// <summary>
    /// Steps are stored as the ints 0 to 3 in this order, so reordering them changes what an
    /// existing save means.
    /// </summary>
    private enum Step
    {
        WALK,
        LURE,
        CATCH,
        END
    }

    private static TutorialManager _instance;

    [SerializeField]
    private ClickController clickController;

    public Action OnEnded;

    private Step mStep;

    private void Awake()
    {
        if (_instance == null)
            _instance = this;
        else
            Destroy(gameObject);
    }

    public static TutorialManager GetInstance()
    {
        return _instance;
    }

    public void LoadState()
    {
        // When no step has been saved, GetInt gives 0, which is WALK.
        mStep = (Step)PlayerPrefs.GetInt(_define.tutorialStepKey);
    }

    /// <summary>Показывает текущий шаг</summary>
    public void Run()
    {
        switch (mStep)
        {
            case Step.WALK:
                GeneralUIController.GetInstance().ShowTutorialInfo("tutorial_2");
                break;
            case Step.LURE:
                GeneralUIController.GetInstance().ShowTutorialInfo("tutorial_1");
                break;
            case Step.CATCH:
                Decoy.GetInstance().CreateLure(true, Vector3.zero);
                break;
            case Step.END:
                GeneralUIController.GetInstance().ShowTutorialEndedWindow();
                break;
        }
    }

    /// <summary>Игрок на карте: обучение следит за его ходьбой и тапами</summary>
    public void ShowMapPart()
    {
        // Outside the tutorial the click controller's callbacks are left as they are.
        if (!StaticData.tutorial)
            return;
        clickController.OnTestMoved = OnMoved;
        clickController.OnItemClicked = OnItemClicked;
    }

    /// <summary>Окно шага закрыто</summary>
    public void CheckState()
    {
        switch (mStep)
        {
            case Step.WALK:
                PlayerMotionController.GetInstance().Run();
                break;
            case Step.LURE:
                Decoy.GetInstance().CreateLure(true, Vector3.zero);
                // Closing the LURE window places the lure and advances in one go, so Run's CATCH
                // case only comes into play when a restart resumes at CATCH.
                SetStep(Step.CATCH);
                break;
            case Step.END:
                // The tutorial flag is cleared and saved before OnEnded runs, so listeners already
                // see the tutorial as finished.
                StaticData.tutorial = false;
                StaticData.SaveData();
                if (OnEnded != null)
                    OnEnded();
                break;
        }
    }

    private void OnMoved()
    {
        if (mStep != Step.WALK)
            return;
        SetStep(Step.LURE);
        Run();
    }

    private void OnItemClicked()
    {
        if (mStep == Step.CATCH)
            SetStep(Step.END);
    }

    private void SetStep(Step step)
    {
        mStep = step;
        PlayerPrefs.SetInt(_define.tutorialStepKey, (int)step);
        PlayerPrefs.Save();
    }
}
