using System.Linq;
using Xunit;

// The battle status panel as the engine opens it.
public class PanelTests {
    Champion champ = new Champion { index = 1, level = 7, skillLevel = new[] { 5, 3, 1, 2 } };

    public PanelTests() {
        Scene.Build();
        champ.equip[0] = new Item { name = "Infinity Edge", type = Item.AD, index = 4, level = 3 };
        champ.equip[2] = new Item { name = "", type = Item.AP, index = 1, level = 1 };
    }

    [Fact]
    public void Opening_ShowsTheChampion_SkillsItemsAndStatInfo() {
        Global.global.isLightVersion = true;
        BattlePanel_Status panel = Scene.Panel(champ, false, 1700);
        panel.gameObject.SetActive(true);
        Assert.Equal(new[] { "Enemy", "portrait_1", "Ezreal", "Lv.7", "MMR 1700", "tier_2" },
            new[] { panel.txt_Title.text, panel.portrait.spriteName, panel.txt_Name.text, panel.txt_Level.text, panel.txt_Rating.text, panel.img_tier.spriteName });
        Assert.Equal(new[] { "skill_1_0", "skill_1_1", "skill_1_2", "skill_1_3" }, panel.img_skills.Select(s => s.spriteName));
        Assert.Equal(new[] { "5", "3", "1", "2" }, panel.skills_level.Select(l => l.text));
        Assert.Equal(new[] { true, false, false, false, false, false }, panel.img_items.Select(s => s.gameObject.activeSelf));
        Assert.Equal("AD_4", panel.img_items[0].spriteName);
        Assert.Equal("3", panel.items_level[0].text);
        Assert.All(panel.items_level, l => Assert.False(l.transform.parent.gameObject.activeSelf));
        Assert.Equal(new[] { "120", "190", "80", "500" }, panel.info.txt_SkillDamage.Select(l => l.text));

        Global.global.isLightVersion = false;
        BattlePanel_Status mine = Scene.Panel(champ, true, 900);
        mine.gameObject.SetActive(true);
        Assert.Equal("Me", mine.txt_Title.text);
        Assert.Equal("tier_0", mine.img_tier.spriteName);
        Assert.All(mine.items_level, l => Assert.True(l.transform.parent.gameObject.activeSelf));
    }

    [Fact]
    public void ItemAndSkillButtons_OpenTheirTabs_InTheMainSceneOnly() {
        BattlePanel_Status panel = Scene.Panel(champ, true, 1000);
        Global.current_scene = Global.CurrentScene.Battle;
        panel.ItemNavigator();
        Assert.All(UIManager.uiManager.Tabs, t => Assert.True(t.activeSelf));
        Global.current_scene = Global.CurrentScene.Main;
        panel.ItemNavigator();
        Assert.Equal(new[] { false, true, false }, UIManager.uiManager.Tabs.Select(t => t.activeSelf));
        panel.SkillNavigator();
        Assert.Equal(new[] { false, false, true }, UIManager.uiManager.Tabs.Select(t => t.activeSelf));
    }
}
