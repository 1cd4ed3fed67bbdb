using System.Collections.Generic;
using UnityEngine;

// 전투 중인 챔피언: 체력, 상태 이상, 스킬 표식과 피격 이펙트
public class Player : MonoBehaviour {
    const float Ez_W_Time = 4f;

    public Player enemy;
    public bool downSide;
    public Champion C;
    public int[] base_skillDamage = new int[4];
    public int[] second_skillDamage = new int[4];

    public int nHealth = 1000;
    public bool bDead;
    public bool bIllusion;

    public bool bBanshee;
    public GameObject Shield_Banshee;
    public bool bCharmed;
    public float fCharm_Time;
    public bool bStunned;
    public float fStun_Time;

    public float fFoxfire_hit_cooltime;
    public float f_Ez_W_Hit;
    public GameObject Ez_W_Effect, Ez_W_Hit_Effect;
    public int nKennen_UltimateStack;
    public int nStorm_Mark;
    public float f_Leblanc_Q_Time;
    public bool isCopySkill;
    public GameObject Leblanc_Q_Effect;

    public List<GameObject> Ahri_E_Hit_Pool = new List<GameObject>(), Ahri_Q_Hit_Pool = new List<GameObject>(), Ahri_W_Hit_Pool = new List<GameObject>();
    public List<GameObject> Ezreal_Q_Hit_Pool = new List<GameObject>(), Ezreal_W_Hit_Pool = new List<GameObject>(), Ezreal_R_Hit_Pool = new List<GameObject>();
    public List<GameObject> Kennen_Skill_Hit_Pool = new List<GameObject>(), Kennen_R_Hit_Pool = new List<GameObject>();
    public List<GameObject> Leblanc_Q_Hit_Pool = new List<GameObject>(), Leblanc_Q_Hit_R_Pool = new List<GameObject>();

    protected virtual void Update() {
        if (fCharm_Time > 0f && (fCharm_Time -= Time.deltaTime) <= 0f) bCharmed = false;
        if (fStun_Time > 0f && (fStun_Time -= Time.deltaTime) <= 0f) bStunned = false;
        if (fFoxfire_hit_cooltime > 0f) fFoxfire_hit_cooltime -= Time.deltaTime;
        if (f_Ez_W_Hit > 0f) f_Ez_W_Hit -= Time.deltaTime;
        if (f_Leblanc_Q_Time > 0f) f_Leblanc_Q_Time -= Time.deltaTime;
        Ez_W_Effect.SetActive(f_Ez_W_Hit > 0f);
        Leblanc_Q_Effect.SetActive(f_Leblanc_Q_Time > 0f);
    }

    public void Damaged(int dmg, int attackType, bool bCrit, Player attacker, bool bFlag0, bool bFlag1, bool bFlag2) {
        nHealth -= dmg;
        if (nHealth <= 0) {
            bDead = true;
            GameEngine.engine.bGameOver = true;
        }
    }

    public void Charmed(float time, bool bFlag) {
        bCharmed = true;
        fCharm_Time = time;
    }

    public void Ez_W_Hit() {
        f_Ez_W_Hit = Ez_W_Time;
        Ez_W_Effect.SetActive(true);
    }

    public void LeblancSigil(float time, bool bCopy) {
        f_Leblanc_Q_Time = time;
        isCopySkill = bCopy;
        Leblanc_Q_Effect.SetActive(true);
    }

    public void HitEffect(GameObject effect, Vector3 position) {
        effect.transform.position = position;
        effect.SetActive(true);
    }

    // 장착 아이템: 공격 아이템은 적중 시, 주문력 아이템은 스킬 적중 시 레벨당 추가 피해
    public void Item_OnHit(Player target, bool bCrit) {
        foreach (Item item in C.equip) {
            if (item != null && item.type == Item.AD) target.Damaged(item.level * Item.Damage_Per_Level, 0, bCrit, this, false, false, false);
        }
    }

    public void AP_Item_Passive(Player target) {
        foreach (Item item in C.equip) {
            if (item != null && item.type == Item.AP) target.Damaged(item.level * Item.Damage_Per_Level, 1, false, this, false, false, false);
        }
    }
}
