/*
 * Hovering flame that sits beside the caster until it is given a target, then homes in on it and
 * disables on contact or when the target dies. Damage is the skill's base, raised 20% on charmed
 * targets and cut to 30% while the target's fFoxfire_hit_cooltime is above zero.
 */
using UnityEngine;

public class Ahri_W : Bullet {
    public int num;
    public Player target;

    private void OnEnable() {
        target = null;
    }

    // Update is called once per frame
    void Update() {
        if (target != null) {
            if (target.bDead) gameObject.SetActive(false);
            else transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime * speed);
        }
        else {
            // The offset depends on num: 0 gives the caster's x minus 2, 1 gives the caster's x,
            // and 2 gives x plus 2.
            transform.position = new Vector3(p.transform.position.x - 2f + num * 2f, p.transform.position.y, -1f);
        }
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (target != null && col.gameObject == target.gameObject) {
            Player hit = target;

            if (hit.bBanshee) {
                hit.Shield_Banshee.SetActive(false);
                hit.bBanshee = false;
            }
            else {
                SoundManager.PlaySound(Global.SFX, 75);
                hit.Damaged(CheckDamage(hit), Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, true, false, false);
                // This is set after Damaged, so this hit is unreduced and later flames are cut
                // while the value stays above zero.
                hit.fFoxfire_hit_cooltime = 5f;
                hit.HitEffect(ObjectPool.Pool(hit.Ahri_W_Hit_Pool, Global.Ahri_W_Hit, false), hit.transform.position);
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
        // Both cuts apply together: 100 becomes 120 when charmed, then 36 under the cooltime.
        if (enemy.fFoxfire_hit_cooltime > 0f) dmg = (int)(dmg * 0.3f);
        return dmg;
    }
}
