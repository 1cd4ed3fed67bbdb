/*
 * Single-hit charm projectile that Bullet moves along Dir. When it touches a collider on the
 * caster's enemy layer or on layer 11, it either strips a Banshee shield or deals
 * base_skillDamage[2], charms for 2 seconds and runs item effects, and then it disables.
 */
using UnityEngine;

public class Ahri_E : Bullet {

    void Start () {
		// This is set in Start, which runs once per object, so a pooled re-enable keeps 40.
		speed = 40f;
	}
	private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.layer == p.enemy.gameObject.layer || col.gameObject.layer == 11) {
            Player hit = col.GetComponent<Player>();

            if (hit.bBanshee) {
                hit.Shield_Banshee.SetActive(false);
                hit.bBanshee = false;
            }
            else {
                SoundManager.PlaySound(Global.SFX, 70);
                hit.Damaged(p.base_skillDamage[2], Global.Skill_Data[p.C.index][skillNum].AttackType, bCrit, p, true, false, false);
                hit.Charmed(2f, false);
                p.Item_OnHit(hit, bCrit);
                p.AP_Item_Passive(hit);
                hit.HitEffect(ObjectPool.Pool(hit.Ahri_E_Hit_Pool, Global.Ahri_E_Hit, false), hit.transform.position);
            }
            // Passive runs even when the shield absorbed the hit.
            p.GetComponent<Ahri>().Passive();
            gameObject.SetActive(false);
        }
    }
}
