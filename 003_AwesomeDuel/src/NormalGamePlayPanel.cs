/*
 * Extends the base gameplay panel with a ranked score list: each added player claims the next
 * hidden child of the ScoreList grid and gets its score object attached as user data. Score change
 * events only set a flag, and Update turns that flag into one grid reposition and one refresh of
 * the local player's score label per frame. The grid sorts entries by score, highest first. Each
 * reposition redraws rank sprites, scores, first-place markers and buff icons, and the nested
 * SkillRender handles the icons and their tooltips.
 */
using UnityEngine;
using System;
using RALSAVO;

public class NormalGamePlayPanel : GamePlayPanel
{
    public ScoreLabel ScoreLabel;

	protected NormalModeControl normalModeControl;
	private int playerCount;
    protected UIGrid ScoreGrid;
    private bool ScoreChanged;

    private NormalModeControl control { get { return normalModeControl; } }

    protected override void Awake()
    {
        base.Awake();
        // modeControl is set by base.Awake, so this copy must come after that call.
        normalModeControl = modeControl;
        ScoreGrid = GameUtils.GetComponentInChildrenByName<UIGrid>(gameObject, "ScoreList");
		if (ScoreGrid != null)
		{
			RegisterScoreList(ScoreGrid.gameObject);
		}

		if (normalModeControl != null)
		{
			WeakAction.Add(normalModeControl.OnScoreChangeAction, UpdateScore);
		}
    }

    protected void RegisterScoreList(GameObject go)
    {
		// All entries start hidden and AddPlayer reveals one per player, so unused slots stay
		// hidden.
		for (int i = 0; i < go.transform.childCount; i++)
        {
			Utility.Hide(go.transform.GetChild(i).gameObject);
		}
		UIGrid grid = go.GetComponent<UIGrid>();
		if (grid != null)
		{
			grid.sorting = UIGrid.Sorting.Custom;
			grid.onCustomSort = SortGrid;
		    // Every reposition re-ranks the entries through GridRepositionHandler.
		    grid.onReposition += () => GridRepositionHandler(grid);
		}
    }

    protected override void Start()
    {
        base.Start();
        // Forces an initial refresh after base.Start has added the players.
        UpdateScore();
    }

    protected static int SortGrid(Transform a, Transform b)
    {
        // An entry without a score sorts ahead of the other. With scores, comparing b to a gives
        // descending order: for a=10 and b=20 the result is 1, so a goes after b.
        if (a == null)
        {
            return -1;
        }
        var aScore = UserData.Get(a.gameObject).obj as GamePlayModeScore;
        if (aScore == null)
        {
			return -1;
        }

        if (b == null)
        {
            return 1;
        }
        var bScore = UserData.Get(b.gameObject).obj as GamePlayModeScore;
        if (bScore == null)
        {
			return 1;
        }
        return bScore.score.CompareTo(aScore.score);
    }

    protected void GridRepositionHandler(UIGrid grid)
    {
        var childList = grid.GetChildList();
        // Ranks count only children that carry a score, so the sorted scores get ranks 0, 1, 2
        // with no gaps from unscored children.
        int i = 0;
        foreach (var child in childList)
        {
            var b = UserData.Get(child.gameObject).obj as GamePlayModeScore;
            if (b != null)
            {
                UpdateScoreRender(child.gameObject, i);
                ++i;
            }
			
        }
    }
    protected virtual void UpdateScoreRender(GameObject go, int rank)
    {
        if (go == null)
        {
            return;
        }
		var score = UserData.Get(go).obj as GamePlayModeScore;
        if (score == null)
        {
            return;
        }
        UISprite sprite = GameUtils.GetComponentInChildrenByName<UISprite>(go, "Rank");
        if (sprite)
        {
            sprite.spriteName = GetRankSprite(rank);
        }

        ScoreLabel ScoreLabel = GameUtils.GetComponentInChildrenByName<ScoreLabel>(go, "Score");
        if (ScoreLabel && score != null)
        {
            ScoreLabel.Score = score.score;
        }
        GameObject first = GameUtils.FindGameObjectInChildrenByName(go, "First");
        if (first)
        {
            if (rank == 0)
            {
				Utility.Show(first, true);
            }
            else
            {
				Utility.Hide(first);
            }
        }
        SelectList selectList = GameUtils.GetComponentInChildrenByName<SelectList>(go, "skillList");
        if (selectList != null)
        {
            // Removing before adding keeps one subscription however often the entry is redrawn.
            selectList.OnItemRender -= SkillRenderHandler;
            selectList.OnItemRender += SkillRenderHandler;
            foreach (var m in score.buffer)
            {
                selectList.AddItem(score.GetBufKey(m));
            }
        }
    }

    protected void SkillRenderHandler(GameObject go, object skillKey)
    {
        if (go == null)
        {
            return;
        }
        if (control == null)
        {
            return;
        }
        // skillKey is the value added from GetBufKey; it is cast back, and the buff is found
        // through its role's score.
        var id = (GamePlayModeScore.RoleBufKey)skillKey;
        var score = control.GetScore(id.roleId);
        if (score != null)
        {
            var buf = score.FindBuff(id);
            SkillRender.Get(go).SetBuff(buf);
        }
    }

	protected override void AddPlayer(PlayerPublicInfo info)
	{
		base.AddPlayer(info);
		if (info == null)
		{
			return;
		}
		// The nth successful call fills the nth grid child, because playerCount is incremented
		// only after an entry is filled.
		var entryGo = ScoreGrid.transform.GetChild(playerCount).gameObject;
		if (entryGo == null)
		{
			return;
		}
		entryGo.SetActive(true);

        if (normalModeControl != null)
        {
            UserData.Get(entryGo).obj = normalModeControl.GetScore(info.RoleID);
        }

		UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(entryGo, "RoleName");
		if (label)
		{
			label.text = info.Nick;
		}

        UITexture roleIcon = GameUtils.GetComponentInChildrenByName<UITexture>(entryGo, "RoleIcon");
		if (roleIcon)
		{
			NGUIUtil.SetRolePhotoIcon(roleIcon, info.roleKey);
		}
		playerCount++;
	}

    protected virtual void UpdateScore()
    {
        // Only sets a flag, so several changes in one frame lead to one refresh in Update.
        ScoreChanged = true;
    }
	
	protected void ScoreChange()
	{
        if (ScoreGrid != null)
        {
            // repositionNow makes the grid re-sort on its next update, which then raises
            // onReposition to redraw the ranks.
            ScoreGrid.repositionNow = true;
        }
        if (normalModeControl)
        {
            // The main score label shows only the local role's score.
            var scoreInfo = normalModeControl.GetScore(SingletonMonoBehaviour<RoleManager>.instance.RoleId);
            if (scoreInfo != null)
            {
                ShowScore(scoreInfo.score);
            }
        }

	}
    public virtual void ShowScore(int score)
    {
        if (ScoreLabel)
        {
            ScoreLabel.Score = score;
        }
    }

	protected virtual void Update () {
        if (ScoreChanged)
        {
            ScoreChanged = false;
            ScoreChange();
        }

	}

	public class SkillRender : MonoBehaviour
	{
		UIProgressBar bar;
		private ItemBuffer buf;
		private UITexture icon;

		public static NormalGamePlayPanel.SkillRender Get(GameObject go)
		{
			// Returns the existing renderer or adds one, so each item object has a single
			// SkillRender.
			var b = go.GetComponent<NormalGamePlayPanel.SkillRender>();
			if (b == null)
			{
				b = go.AddComponent<NormalGamePlayPanel.SkillRender>();
			}
			return b;
		}

		void Awake()
		{
			bar = GetComponent<UIProgressBar>();
			icon = GameUtils.GetComponentInChildrenByName<UITexture>(gameObject, "icon");
			UIEventListener.Get(icon.gameObject).onTooltip = OnBufferToolTip;
		}

		void OnBufferToolTip(GameObject go, bool show)
		{
			if (show)
			{
				ItemBufferTips tips = (ItemBufferTips)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.ItemBuffer);
				tips.SetItemBuffer(buf);
				SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(go.transform, UIWidget.Pivot.Right);
			}
			else
			{
				SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
			}
		}

		public void SetBuff(ItemBuffer mBuf)
		{
			// The same buffer skips reloading its icon.
			if (buf == mBuf) //GC consideration
				return;
            string icPath = string.Empty;
            buf = mBuf;
            ItemData item = Singleton<ItemReader>.instance.GetItem((uint)mBuf.nItemID);
            if (item == null)
            {
                // With no item record, the path comes from the buffer type as eight hex digits;
                // for example, type 26 gives Icon/buffer/0x0000001a.
                icPath = string.Format("Icon/buffer/0x{0}", ((int)mBuf.bufferType).ToString("x8"));
            }
            else
            {
                icPath = StoreProxy.GetItemIconPath(item);
            }

            NGUIUtil.SetUITexturePath(icon, icPath);
			// The progress bar restarts at 0 whenever the buffer changes.
			bar.value = 0;
		}

		void Update()
		{

		}
	}
}
