/*
 * Homing projectile that moves toward an assigned target at 30 units per second and reacts only to
 * that target's collider. A hit either strips a Banshee shield or deals skill damage, 20% more on
 * charmed targets. Passive and item effects run either way, and then the object disables.
 */
using UnityEngine;

public class Ahri_R : Bullet {
    public Player target;

    private void OnEnable() {
        // The target is cleared on each enable, and the projectile stays still until one is
        // assigned.
        target = null;
    }

    void Update() {
        if (target != null)
            transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime * 30f);
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if(target != null && col.gameObject == target.gameObject) {
            Player hit = col.GetComponent<Player>();
            if (hit.bBanshee) {
                hit.Shield_Banshee.SetActive(false);
                hit.bBanshee = false;
            }
            else {
                hit.Damaged(CheckDamage(hit), Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, true, false, false);
            }
            p.GetComponent<Ahri>().Passive();
            p.Item_OnHit(hit, false);
            p.AP_Item_Passive(hit);
            gameObject.SetActive(false);
        }
    }

    int CheckDamage(Player enemy) {
        int dmg = p.base_skillDamage[skillNum];
        if (enemy.bCharmed) dmg = (int)(dmg * 1.2f);
        return dmg;
    }
}
