/*
 * Fills a character attribute panel from a PlayerPublicInfo. SetRole writes each stat into its
 * label and turns five stats into level-relative values for a polygon chart. When an avatar panel
 * is wired, SetRole also passes the role on to it and shows the score and grade stars. Start only
 * hooks the rule button to open the attribute rules. The dance label, the exposure label and the
 * avatar section are optional and skipped when their references are null.
 */
using UnityEngine;

public class RolePropertyPanel : MonoBehaviour
{
    public UILabel IntLabel;
    public UILabel DexLabel;
    public UILabel PerLabel;
    public UILabel ChaLabel;
    public UILabel FeeLabel;
    public UILabel ManLabel;
    public UILabel ManaLabel;
    public UILabel DanceValueLabel;
	public UILabel ActualExposureLabel;
    public UIPolygonProress progress;

    public RoleAvatarPanel roleAvatarPanel;

    public UIButton ruleBtn;
    public UILabel scoreLabel;
    public UIGrid starGrid;
    PlayerPublicInfo mRole;

    void Start()
    {
        EventDelegate.Add(ruleBtn.onClick,()=> {
            Singleton<SystemProxy>.instance.ShowAttributeRule();
        });
    }
    public void SetRole(PlayerPublicInfo role)
    {
        mRole = role;
        IntLabel.text = mRole.Int.ToString();
        DexLabel.text = mRole.Dex.ToString();
        PerLabel.text = mRole.Per.ToString();
        ChaLabel.text = mRole.Cha.ToString();
        FeeLabel.text = mRole.Fee.ToString();
        ManLabel.text = mRole.Man.ToString();
        ManaLabel.text = mRole.Mana.ToString();
        if (DanceValueLabel != null)
        {
            DanceValueLabel.text = Singleton<DanceSkillReader>.instance.GetDesc(mRole.publicInfo.nDance);
        }
		if (ActualExposureLabel != null)
		{
			ActualExposureLabel.text = mRole.ActualExposure.ToString();
		}
        // The polygon gets five values in the order Int, Dex, Per, Cha, Fee, each scaled against
        // the role's level. Man and Mana appear only as text.
        progress.progresses = new float[]
        {
            PlayerPublicInfo.GetProgressForValue(mRole.Int,mRole.Level),
            PlayerPublicInfo.GetProgressForValue(mRole.Dex,mRole.Level),
            PlayerPublicInfo.GetProgressForValue(mRole.Per,mRole.Level),
            PlayerPublicInfo.GetProgressForValue(mRole.Cha,mRole.Level),
            PlayerPublicInfo.GetProgressForValue(mRole.Fee,mRole.Level)
        };

        if(roleAvatarPanel!=null)
        {
            roleAvatarPanel.SetRole(mRole);
            if(mRole.AvatrInfo!=null)
            {
                scoreLabel.text = mRole.AvatrInfo.nScore.ToString();
                var list = starGrid.GetChildList();
                int index = 0;

                foreach (var star in list)
                {
                    index++;
                    // Stars count from 1 in child order. With grade 3 and five stars, stars 1 to 3
                    // show their "Show" child and stars 4 and 5 hide it.
                    if ((int)mRole.AvatrInfo.grade >= index)
                    {
                        Utility.Show(GameUtils.FindGameObjectInChildrenByName(star.gameObject, "Show"), true);
                    }
                    else
                    {
                        Utility.Hide(GameUtils.FindGameObjectInChildrenByName(star.gameObject, "Show"));
                    }
                }
            }
        }
    }
}
