/*
 * Straight skillshot that Bullet moves along Dir. The first collider on the enemy layer or layer
 * 11 either strips a Banshee shield or takes base_skillDamage[0], plus base_skillDamage[1] if
 * f_Ez_W_Hit is above zero. Item effects run only on an unshielded hit, Passive runs on every hit,
 * and then the object disables.
 */
using UnityEngine;

public class Ezreal_Q : Bullet {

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
				SoundManager.PlaySound(Global.SFX, 11);
				hit.Damaged(p.base_skillDamage[0], Global.Skill_Data[p.C.index][skillNum].AttackType, bCrit, p, true, false, false);
				hit.HitEffect(ObjectPool.Pool(hit.Ezreal_Q_Hit_Pool, Global.Ezreal_Q_Hit, false), hit.transform.position);
				if (hit.f_Ez_W_Hit > 0f) {
					SoundManager.PlaySound(Global.SFX, 14);
					hit.Damaged(p.base_skillDamage[1], Global.Skill_Data[p.C.index][1].AttackType, false, p, false, false, false);
					hit.f_Ez_W_Hit = 0f;
					hit.Ez_W_Effect.SetActive(false);
					hit.HitEffect(ObjectPool.Pool(hit.Ezreal_W_Hit_Pool, Global.Ezreal_W_Hit, false), hit.transform.position);
					hit.Ez_W_Hit_Effect.SetActive(true);
				}
				p.Item_OnHit(hit, bCrit);
				p.AP_Item_Passive(hit);
			}
            p.GetComponent<Ezreal>().Passive();
			gameObject.SetActive(false);
        }
	}
}
