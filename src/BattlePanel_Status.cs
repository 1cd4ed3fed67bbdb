/*
 * Fills a champion summary panel from champ and rating each time the panel is enabled: portrait,
 * name, level, tier badge, skill icons with levels, and equipped items with levels. Sprites are
 * picked by building names from indexes. The linked ChampionStatInfo is pointed at the same
 * champion and refreshed last. Two navigator methods open main-menu tabs, but only in the main
 * scene.
 */
using UnityEngine;

public class BattlePanel_Status : MonoBehaviour {
    public bool isMine;
    public Champion champ;
    public ChampionStatInfo info;
    public int rating;

    // UI - Status
    public UILabel txt_Title;
    public UISprite portrait;
    public UILabel txt_Name;
    public UILabel txt_Level;
    public UISprite img_tier;

    public UISprite[] img_skills;
    public UISprite[] img_items;
    public UILabel[] skills_level;
    public UILabel[] items_level;
    public UILabel txt_Rating;

    void OnEnable() {
        // In the light version only each level label's parent is hidden, and the item icons are
        // still filled below.
        if (Global.global.isLightVersion) {
            for(int i=0; i<items_level.Length; i++) {
                items_level[i].transform.parent.gameObject.SetActive(false);
            }
        }

        if (txt_Title != null) {
            if (isMine) txt_Title.text = Global.Strings[14].text;
            else txt_Title.text = Global.Strings[13].text;
        }

        info.champ = champ;
        portrait.spriteName = "portrait_" + champ.index;
        txt_Name.text = Global.ChampName[champ.index].text;
        txt_Level.text = "Lv." + champ.level;
        if (txt_Rating != null) {
            txt_Rating.text = "MMR " + rating;
        }

        Global.CheckTier(rating, img_tier, null, null, false);

        for(int i=0; i<img_skills.Length; i++) {
            // For example, champion index 3 and slot 1 give "skill_3_1". skills_level and
            // champ.skillLevel share this index, so they need at least as many entries as
            // img_skills.
            img_skills[i].spriteName = "skill_" + champ.index + "_" + i;
            skills_level[i].text = champ.skillLevel[i].ToString();
        }
        for(int i=0; i<img_items.Length; i++) {
            if(champ.equip[i] != null) {
                // An entry with a null or empty name is treated like a null entry, so its slot is
                // hidden.
                if (champ.equip[i].name == string.Empty || champ.equip[i].name == null) img_items[i].gameObject.SetActive(false);
                else {
                    img_items[i].gameObject.SetActive(true);
                    img_items[i].spriteName = champ.equip[i].type + "_" + champ.equip[i].index;
                    items_level[i].text = champ.equip[i].level.ToString();
                }
            }
            else img_items[i].gameObject.SetActive(false);
        }
        // This runs after info.champ is set above, so the refresh uses this champion.
        info.CheckChampionStatus();
    }

    public void ItemNavigator() {
        if(Global.current_scene == Global.CurrentScene.Main) UIManager.uiManager.MainMenu(UIManager.uiManager.Tabs[1]);
    }
    public void SkillNavigator() {
        if (Global.current_scene == Global.CurrentScene.Main) UIManager.uiManager.MainMenu(UIManager.uiManager.Tabs[2]);
    }
}
