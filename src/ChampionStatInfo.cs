using UnityEngine;

public class ChampionStatInfo : MonoBehaviour {
    public Champion champ;
    public UILabel[] txt_SkillDamage;

    // 스킬 레벨에 맞는 피해량
    public void CheckChampionStatus() {
        for (int i = 0; i < txt_SkillDamage.Length; i++) {
            txt_SkillDamage[i].text = Global.Skill_Data[champ.index][i].Damage[champ.skillLevel[i]].ToString();
        }
    }
}
