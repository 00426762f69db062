/*
 * Links the in-game HUD view to the gameplay managers. Start subscribes view callbacks to
 * DanceManager actions and GamePlayManager events and fills in the song and play type, and
 * OnDestroy removes the GamePlayManager handlers. Quit asks for confirmation and then sends an
 * exit request to the server; the game is ended locally only when the response reports standalone
 * mode. The public Control methods toggle the scene, the local player, player effects and a fixed
 * camera animation.
 */
using UnityEngine;
using System;
using System.Collections;
using RALSAVO;

public class GamePlayProxy : BaseProxy<IGamePlayProxy>
{
    protected override void Awake()
    {
        base.Awake();
        // Network registration runs in Awake, after the base setup and before Start hooks the
        // events.
        RegistNet();
    }

    public void Quit()
    {
        MessageBoxManager.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("confirm_exit_game"), new Action<MessageBoxManager.Result>(this.QuitConfim),
            Singleton<StringTableReader>.instance.GetItem("Quit"), Singleton<StringTableReader>.instance.GetItem("ContinueTo"));
    }

    private void QuitConfim(MessageBoxManager.Result result)
    {
        if (result == MessageBoxManager.Result.confirm)
        {
            // Quitting at the battle-award guide stage moves the guide point on to the battle-exp
            // stage before the exit.
            if (RoleManager.instance.guidePoint == GuideStage.GUIDE_STAGE_GET_BATTLE_AWARD)
            {
                RoleManager.instance.SetGuidePoint(GuideStage.GUIDE_STAGE_GET_BATTLE_EXP, true);
            }

            StartCoroutine(ExitGameNet());
        }
    }

    IEnumerator ExitGameNet()
    {
        WaitForResp<GASExitGameReq, GASExitGameResp> net = new WaitForResp<GASExitGameReq, GASExitGameResp>(new GASExitGameReq()
        {
            nRoleID = this.MyRoleId,
        });
        yield return StartCoroutine(net);
        if (net.error == null)
        {

        }
        else if (net.error == RespErrorType.Standalone)
        {
            // Only when the response error is Standalone does the proxy end the game itself.
            ExitGame();
        }
    }

    void ExitGame()
    {
        GamePlayManager.instance.ExitGame();
    }

    /// <summary>
    /// Counts down in real time and then unpauses. The view receives 3 at once, then 2, 1 and 0,
    /// each after more than one second has passed. realtimeSinceStartup is not affected by
    /// Time.timeScale.
    /// </summary>
    IEnumerator ReStartGame()
    {
        // Waits one frame before showing the first number.
        yield return null;

        int countdonw = 3;
        float currentTime = Time.realtimeSinceStartup;
        view.ReStart(countdonw);
        while (countdonw > 0)
        {
            yield return null;

            // The check needs more than one second, and currentTime is reset to now, which drops
            // the extra time, so each step can run slightly longer than one second.
            if ((Time.realtimeSinceStartup - currentTime) > 1.0f)
            {
                currentTime = Time.realtimeSinceStartup;
                countdonw--;
                view.ReStart(countdonw);
            }
        }

        GamePlayManager.instance.UnPause();
    }

    void Start()
    {
        WeakAction.Add(DanceManager.instance.AnnounceMusicInfoAction, view.announceMusicInfoAction);
        WeakAction.Add(DanceManager.instance.StartGameAction, view.gameStartAction);

        GamePlayManager.instance.ReayGo += view.ReadyGo;
        GamePlayManager.instance.ShowTime += view.ShowTime;
        GamePlayManager.instance.FeverTime += view.FeverTime;
        GamePlayManager.instance.BonusShow += view.BonusShow;

        // Score and result handlers are hooked only in standalone mode.
        if (Const.standAlone)
        {
            GamePlayManager.instance.ScoreChange += ScoreChangeHandler;
            GamePlayManager.instance.PlayerResult += PlayerResultHandler;
        }

        if (GamePlayManager.instance.currentSong != null)
        {
            view.SetSongInfo(GamePlayManager.instance.currentSong);
        }

        view.SetPlayType(GamePlayManager.instance.mGameInfo.playType);
    }

    void OnDestroy()
    {
        // Removes the GamePlayManager handlers that Start added; in C#, -= on a handler that was
        // never added has no effect.
        if (GamePlayManager.instance != null)
        {
            GamePlayManager.instance.ScoreChange -= ScoreChangeHandler;
            GamePlayManager.instance.ReayGo -= view.ReadyGo;
            GamePlayManager.instance.ShowTime -= view.ShowTime;
            GamePlayManager.instance.FeverTime -= view.FeverTime;
            GamePlayManager.instance.BonusShow -= view.BonusShow;
            GamePlayManager.instance.PlayerResult -= PlayerResultHandler;
        }
    }

    void RoundEndHandler()
    {
    }

    void PlayerResultHandler(CheckType type, int score)
    {
    }

    void ScoreChangeHandler(int score)
    {
        if (Const.standAlone)
        {
        }
    }

    public void ControlScene(bool show)
    {
        bool bShowScene = true;
        // An active UIToggle that is on hides the scene; with no current toggle, or one that is
        // off, the scene is shown.
        if (UIToggle.current != null)
        {
            if (UIToggle.current.value)
            {
                bShowScene = false;
            }
        }

        if (bShowScene)
            RalsavoSceneManager.instance.ShowGameScene(true);
        else
            RalsavoSceneManager.instance.HideGameScene(false);
    }

    public void ControlPlayer(bool show)
    {
        // Passes only the local role id to ShowAllPlayers.
        StageManager.instance.ShowAllPlayers(new long[] { RoleManager.instance.RoleId }, show);
    }

    public void ControlPlayerEffect(bool show)
    {
        StageManager.instance.ShowAllPlayersEffect(show);
    }

    public void ControlCamera(bool fix)
    {
        if (fix)
        {
            CameraManager.instance.PlayAnim(CameraManager.instance.fixedAnimName, 1, 1, false);
        }
        else
        {
            CameraManager.instance.StopAnim(CameraManager.instance.fixedAnimName);
        }
    }
}
