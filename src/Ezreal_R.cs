/*
 * Piercing skillshot: it keeps flying after hits and uses hit_target so that each player on the
 * enemy layer or layer 11 is hit once. Each hit deals base_skillDamage[3], plus
 * base_skillDamage[1] when f_Ez_W_Hit is above zero. Its own OnEnable and timeout take the place
 * of Bullet's and disable it after 2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ezreal_R : Bullet {
    int nHit;
    private void OnEnable() {
        // Unlike in Bullet, the rotation here does not depend on the caster's downSide.
        transform.rotation = Quaternion.Euler(0, 0, angle - 90);

        StartCoroutine(InActive());
    }

    void Start() {
        speed = 40f;
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.layer == p.enemy.gameObject.layer || col.gameObject.layer == 11) {
            Player hit = col.GetComponent<Player>();

            if (!CheckHitTarget(hit)) {
                hit_target.Add(hit);
				if (hit.bBanshee) {
					hit.Shield_Banshee.SetActive(false);
					hit.bBanshee = false;
				}
				else {
					SoundManager.PlaySound(Global.SFX, 17);
					hit.Damaged(p.base_skillDamage[3], Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, false, false, false);
					hit.HitEffect(ObjectPool.Pool(hit.Ezreal_R_Hit_Pool, Global.Ezreal_R_Hit, false), hit.transform.position);
					if (hit.f_Ez_W_Hit > 0f) {
						SoundManager.PlaySound(Global.SFX, 14);
						hit.Damaged(p.base_skillDamage[1], Global.Skill_Data[p.C.index][1].AttackType, false, p, false, false, false);
						hit.f_Ez_W_Hit = 0f;
						hit.Ez_W_Effect.SetActive(false);
						hit.HitEffect(ObjectPool.Pool(hit.Ezreal_W_Hit_Pool, Global.Ezreal_W_Hit, false), hit.transform.position);
						hit.Ez_W_Hit_Effect.SetActive(true);
					}
					// Only the AP item passive runs here; Item_OnHit is not called.
					p.AP_Item_Passive(hit);
				}
                nHit++;
            }
        }
    }

    IEnumerator InActive() {
        yield return new WaitForSeconds(2f);
        p = null;
        e = null;
        bShoot = false;
        gameObject.SetActive(false);
    }
}
