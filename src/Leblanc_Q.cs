/*
 * Skillshot moved by Bullet that hits the first player on the enemy layer or layer 11 and handles
 * a sigil mark. An existing mark is detonated for second_skillDamage; otherwise a 3.5-second mark
 * is placed. bCopy switches the damage from slot 0 to slot 3 and picks the copy effect pool.
 */
using UnityEngine;

public class Leblanc_Q : Bullet {
    public bool bCopy;
    void Start() {
        speed = 50f;
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.layer == p.enemy.gameObject.layer || col.gameObject.layer == 11) {
            Player hit = col.GetComponent<Player>();
			if (hit.bBanshee) {
				hit.Shield_Banshee.SetActive(false);
				hit.bBanshee = false;
			}
			else {
				SoundManager.PlaySound(Global.SFX, 34);
				if (bCopy) {
					hit.Damaged(CalculateDamage(p.base_skillDamage[3]), Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, true, false, false);
					hit.HitEffect(ObjectPool.Pool(hit.Leblanc_Q_Hit_R_Pool, Global.Leblanc_Q_Hit_R, false), hit.transform.position);
				}
				else {
					hit.Damaged(CalculateDamage(p.base_skillDamage[0]), Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, true, false, false);
					hit.HitEffect(ObjectPool.Pool(hit.Leblanc_Q_Hit_Pool, Global.Leblanc_Q_Hit, false), hit.transform.position);
				}
				if (hit.f_Leblanc_Q_Time > 0f) {
					// The detonation slot follows the mark's own isCopySkill, not this
					// projectile's bCopy.
					if (hit.isCopySkill) {
						hit.Damaged(CalculateDamage(p.second_skillDamage[3]), Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, false, false, false);
						hit.HitEffect(ObjectPool.Pool(hit.Leblanc_Q_Hit_R_Pool, Global.Leblanc_Q_Hit_R, false), hit.Leblanc_Q_Effect.transform.position);
					}
					else {
						hit.Damaged(CalculateDamage(p.second_skillDamage[0]), Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, false, false, false);
						hit.HitEffect(ObjectPool.Pool(hit.Leblanc_Q_Hit_Pool, Global.Leblanc_Q_Hit, false), hit.Leblanc_Q_Effect.transform.position);
					}
					hit.f_Leblanc_Q_Time = 0f;
					// After a detonation only a copy projectile places a fresh sigil, and a normal
					// one leaves the target unmarked.
					if (bCopy) hit.LeblancSigil(3.5f, bCopy);
				}
				else hit.LeblancSigil(3.5f, bCopy);

				p.Item_OnHit(hit, bCrit);
				p.AP_Item_Passive(hit);
			}
            gameObject.SetActive(false);
        }
    }

    int CalculateDamage(int dmg) {
        return dmg;
    }

    void OnHit(int itemNum) {

    }
}
