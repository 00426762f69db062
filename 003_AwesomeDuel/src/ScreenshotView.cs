/*
 * A share dialog that shows either a captured screen texture or a 3D avatar, plus a name, level,
 * icon and text. It then captures itself as a JPG and hands the file path to ShareProxy. SetScreen
 * and SetAvatar swap which of the two is visible. SetAvatar creates a player, dresses it and plays
 * a pose picked at random from poseId. Selfie starts Take on a shared coroutine provider, which
 * waits, captures, saves, shows the share view with the shareResult handler and closes the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using alvatro;

public class ScreenshotView : BaseDialogPanel
{

    public GameObject avatarBG;
    public UIShow3D avatar3D;
    private Player player;

    public UITexture screen;
    public UITexture icon;
    public UILabel namex;
    public UILabel level;
    public UILabel content;
    public Action<int> shareResult;

    // 离线的特写动作，可以定义任意个特写动作，将自动随机取其中之一
    public int[] poseId = 
        {
            38,
            39,
            40
        };

    /** 默认的离线特写动作  **/
    public static int DEFAULT_POSEID = 38;

    void Start()
    {

    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so a three-entry array yields index 0, 1 or
    /// 2; a null or empty array falls back to DEFAULT_POSEID.
    /// </summary>
    private int GetPoseID()
    {
        if (poseId == null)
        {
            return DEFAULT_POSEID;
        }
        int max = poseId.Length;
        if (max == 0)
        {
            return DEFAULT_POSEID;
        }
        int i = UnityEngine.Random.Range(0, max);
        if (i < 0 || i >= max)
        {
            i = 0;
        }
        return poseId[i];
    }

    public void SetName(long roleId)
    {
        if (this.namex != null)
        {
            NGUIUtil.SetRoleName(this.namex, roleId);
        }
    }

    public void SetLevel(int level)
    {
        if (this.level != null)
        {
            this.level.text = "LV." + level.ToString();
        }
    }

    public void SetIcon(long roleId)
    {
        if (this.icon != null)
        {
            NGUIUtil.SetRolePhotoIcon(this.icon, roleId);
        }
    }

    /// <summary>
    /// Set the handler before calling Selfie, since Take passes this field's value to ShareProxy
    /// when it runs.
    /// </summary>
    public void SetResultHandler(Action<int> handler)
    {
        this.shareResult = handler;
    }

    public void SetVIPLevel()
    {
    }

    public void SetContent(string content)
    {
        if (this.content != null)
        {
            this.content.text = content;
        }
    }

    public void SetScreen(Texture2D shot)
    {
        if (this.screen != null)
        {
            this.screen.mainTexture = shot;
            NGUITools.MarkParentAsChanged(this.screen.gameObject);
            this.screen.gameObject.Show(true);
        }

        if (this.avatarBG != null)
        {
            this.avatarBG.Hide();
        }

        if (this.avatar3D != null)
        {
            this.avatar3D.gameObject.Hide();
        }
    }


    public void SetAvatar(uint gender, List<uint> avatars)
    {
        if (this.screen != null)
        {
            this.screen.gameObject.Hide();
        }

        if (this.avatarBG != null)
        {
            this.avatarBG.Show(true);
        }

        avatarBG.Show(true);

        if (this.avatar3D != null)
        {
            this.avatar3D.gameObject.Show(true);
            this.player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(gender, this.avatar3D.layer, this.avatar3D.target);
            if (this.player != null)
            {
                this.player.Wear(avatars, true);
                this.player.ActionCard();
                this.player.PlayAnimation(GetPoseID(), 0, false, 0F, PlayMode.StopAll, 0.25F, false, 0.1F, 0.2F);
            }
            this.avatar3D.DelayShow(0.3F);
        }
    }

    public void Selfie()
    {
        // The coroutine is started on the CoroutineProvider instance rather than on this
        // component.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Take());
    }

    public IEnumerator Take()
    {
        // The half-second wait and the end of frame let the view finish drawing before the capture
        // reads the screen.
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForEndOfFrame();

        string imagePath = TakeScreenShot.GetDirectory() + TakeScreenShot.GetFileName();

        // Captures at full screen size; the file is written only when a texture comes back.
        Texture2D screenshot = TakeScreenShot.CaptureImage(this.gameObject, Screen.width, Screen.height);
        if (screenshot != null)
        {
            byte[] bytes = screenshot.EncodeToJPG();
            FileUtils.SaveAbsoluteFile(imagePath, bytes);
        }
        yield return null;

        ShareProxy.ShowView(imagePath, shareResult);

        // Unity's overloaded == makes this false once the panel has been destroyed during the
        // waits, and in that case Close is skipped.
        if (this != null)
        {
            Close();
        }

    }
}

[Serializable]
public class ShareButton
{
    /// <summary>
    /// 按钮
    /// </summary>
    public GameObject button;
    /// <summary>
    /// 名称
    /// </summary>
    public UILabel name;
    /// <summary>
    /// 图标
    /// </summary>
    public UISprite icon;
}
