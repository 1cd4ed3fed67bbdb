/*
 * Straight skillshot moved by Bullet. On touching the enemy layer or layer 11 it either strips a
 * Banshee shield or deals base_skillDamage[0] and applies Kennen's passive and item effects, and
 * then it disables. CalculateDamage returns its input unchanged.
 */
using UnityEngine;

public class Kennen_Q : Bullet {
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
				SoundManager.PlaySound(Global.SFX, 24);
				hit.Damaged(CalculateDamage(p.base_skillDamage[0]), Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, true, false, false);
				hit.HitEffect(ObjectPool.Pool(hit.Kennen_Skill_Hit_Pool, Global.Kennen_Skill_Hit, false), hit.transform.position);
				p.GetComponent<Kennen>().Passive(hit);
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
