/*
 * Level-up popup: on Awake it shows the player's current level and makes the "UICamera/Sprite"
 * child close the panel, and on Start it plays the level-up sound. Closing destroys the panel and
 * then asks HintProxy to show the next hint.
 */
using UnityEngine;

public class LevelUp : BaseDialogPanel
{

    private GameObject BtnSee;
    private UILabel lbllevel;

    protected override void Awake()
    {
        base.Awake();

        BtnSee = transform.Find("UICamera/Sprite").gameObject;

        UIEventListener.Get(BtnSee.gameObject).onClick = OnClick;

        lbllevel = transform.Find("levelnum/Label").GetComponent<UILabel>();

        InitView();
    }


    void OnClick(GameObject go)
    {
        Closed();
    }

    void Closed()
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.LevelUp_prefabName, false);
        // Runs after the panel is destroyed, which lets the next queued hint appear.
        Singleton<HintProxy>.instance.ShowNext(true);
    }

    void InitView()
    {
        int level = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Level;
        lbllevel.text = level.ToString();
    }

    void Start()
    {

        SingletonBehaviour<AudioManager>.instance.Play("effect/levelup", 0);
    }
}
