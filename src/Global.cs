using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Global : MonoBehaviour {
    public static Global global;
    public bool isLightVersion;

    public enum CurrentScene { Main, Battle }
    public static CurrentScene current_scene;

    public class Text {
        public string text;
    }

    // 공격 타입 0 물리, 1 마법, 2 고정 / 레벨별 피해량 (0레벨은 0)
    public class SkillData {
        public int AttackType;
        public int[] Damage;
    }

    // 챔피언 번호: 0 아리, 1 이즈리얼, 2 케넨, 3 르블랑
    public static Text[] ChampName = { new Text { text = "Ahri" }, new Text { text = "Ezreal" }, new Text { text = "Kennen" }, new Text { text = "Leblanc" } };
    public static Dictionary<int, Text> Strings = new Dictionary<int, Text> { [13] = new Text { text = "Enemy" }, [14] = new Text { text = "Me" } };

    public static SkillData[][] Skill_Data = {
        new[] { Skill(1, 40, 65, 90, 115, 140), Skill(1, 40, 65, 90, 115, 140), Skill(1, 60, 90, 120, 150, 180), Skill(1, 60, 90, 120) },
        new[] { Skill(0, 20, 45, 70, 95, 120), Skill(1, 80, 135, 190, 245, 300), Skill(1, 80, 130, 180, 230, 280), Skill(1, 350, 500, 650) },
        new[] { Skill(1, 85, 125, 165, 205, 245), Skill(1, 60, 85, 110, 135, 160), Skill(1, 80, 120, 160, 200, 240), Skill(1, 40, 75, 110) },
        new[] { Skill(1, 65, 90, 115, 140, 165), Skill(1, 75, 115, 155, 195, 235), Skill(1, 50, 70, 90, 110, 130), Skill(1, 70, 140, 210) },
    };

    // 효과음 0~75 (빈 클립)
    public static AudioClip[] SFX = Enumerable.Range(0, 76).Select(i => new AudioClip()).ToArray();

    // 피격 이펙트 프리팹 (빈 자리 표시)
    public static GameObject Ahri_E_Hit = Prefab("Ahri_E_Hit"), Ahri_Q_Hit = Prefab("Ahri_Q_Hit"), Ahri_W_Hit = Prefab("Ahri_W_Hit");
    public static GameObject Ezreal_Q_Hit = Prefab("Ezreal_Q_Hit"), Ezreal_W_Hit = Prefab("Ezreal_W_Hit"), Ezreal_R_Hit = Prefab("Ezreal_R_Hit");
    public static GameObject Kennen_Skill_Hit = Prefab("Kennen_Skill_Hit"), Kennen_R_Hit = Prefab("Kennen_R_Hit");
    public static GameObject Leblanc_Q_Hit = Prefab("Leblanc_Q_Hit"), Leblanc_Q_Hit_R = Prefab("Leblanc_Q_Hit_R");

    void Awake() {
        global = this;
    }

    // MMR 1000부터 300마다 한 티어 위, 최대 4
    public static void CheckTier(int rating, UISprite img_tier, UISprite img_division, UILabel txt_tier, bool bFlag) {
        img_tier.spriteName = "tier_" + Math.Clamp((rating - 1000) / 300, 0, 4);
    }

    static SkillData Skill(int attackType, params int[] damage) {
        return new SkillData { AttackType = attackType, Damage = new[] { 0 }.Concat(damage).ToArray() };
    }

    static GameObject Prefab(string name) {
        GameObject prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }
}
