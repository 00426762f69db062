using UnityEngine;
using Xunit;

[Collection("player loop")]
public class NGUITests
{
    [Fact]
    public void TipsBoxDropsAnEmptyNameLineAndFitsItsBackgroundToTheItem()
    {
        SimpleTipsBox box = null;
        UILabel desc = null;
        PlayerLoop.LayOut(() =>
        {
            var root = new GameObject("UI Root");
            var tips = new GameObject("Tips");
            tips.transform.parent = root.transform;
            var table = new GameObject("Table");
            table.transform.parent = tips.transform;
            UILabel Label(string name)
            {
                var go = new GameObject(name);
                go.transform.parent = table.transform;
                var label = go.AddComponent<UILabel>();
                label.fontSize = 20;
                label.overflowMethod = UILabel.Overflow.ResizeFreely;
                return label;
            }
            UILabel nameLabel = Label("Name");
            desc = Label("Desc");
            var background = new GameObject("Background");
            background.transform.parent = tips.transform;
            var sprite = background.AddComponent<UISprite>();
            sprite.leftAnchor.target = desc.transform;
            sprite.leftAnchor.absolute = -10;
            sprite.rightAnchor.target = desc.transform;
            sprite.rightAnchor.absolute = 10;
            sprite.bottomAnchor.target = desc.transform;
            sprite.bottomAnchor.absolute = -10;
            sprite.topAnchor.target = table.transform;
            sprite.topAnchor.absolute = 10;
            var uiTable = table.AddComponent<UITable>();
            uiTable.columns = 1;
            box = tips.AddComponent<SimpleTipsBox>();
            box.m_NameX = nameLabel;
            box.m_ItemDesc = desc;
            box.m_Table = uiTable;
            box.background = sprite;
        });

        // Two 20-pixel lines, the description 11 half-width glyphs of 10 pixels, 10 pixels of margin.
        box.SetItem("Sword", "Sharp blade");
        box.Show(null);
        Assert.Equal(new Vector2(130, 60), box.background.localSize);
        Assert.Equal(-30f, desc.transform.localPosition.y);

        box.SetItem("", "Sharp blade");
        box.Show(null);
        Assert.Equal(new Vector2(130, 40), box.background.localSize);
        Assert.Equal(-10f, desc.transform.localPosition.y);
    }
}
