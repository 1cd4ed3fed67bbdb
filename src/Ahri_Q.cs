/*
 * Out-and-back projectile: it flies along Dir while slowing down, turns when its speed reaches
 * zero, then speeds up back toward the caster and disables itself. Each target can be hit once per
 * pass, and charmed targets take 20% more. Disabling reactivates the caster's Ball object.
 */
using UnityEngine;

public class Ahri_Q : Bullet {
    public bool bReturn;
    Vector3 destination;

    void OnEnable() {
        // These are reset on every enable rather than in Start, because Update changes speed and
        // bReturn during each flight of this reused object.
        bReturn = false;
        speed = 50f;
    }

    void Update () {
        if (GameEngine.engine.bGameOver) return;

        if(!bReturn) {
            transform.position = new Vector3(transform.position.x + Dir.x * Time.deltaTime * speed, transform.position.y + Dir.y * Time.deltaTime * speed, 0f);
            // Starting at 50 and losing 75 per second, speed reaches zero after about 0.67 s,
            // roughly 16.7 units out.
            speed -= Time.deltaTime * 75f;
            if(speed <= 0f) {
                SoundManager.PlaySound(Global.SFX, 71);
                // The collider is off for one frame and hit_target is cleared, so targets struck
                // on the way out can be struck again on the way back.
                GetComponent<Collider2D>().enabled = false;
                hit_target.Clear();
                bReturn = true;
            }
        }
        else {
            if(!GetComponent<Collider2D>().enabled) GetComponent<Collider2D>().enabled = true;
            transform.position = Vector3.MoveTowards(transform.position, p.transform.position, Time.deltaTime * speed);
            speed += Time.deltaTime * 75f;
            // Climbing from 0 at 75 per second takes one second, and the object then disables
            // whether or not it has reached the caster.
            if(speed >= 75f) {
                gameObject.SetActive(false);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.layer == p.enemy.gameObject.layer || col.gameObject.layer == 11) {
            Player hit = col.GetComponent<Player>();
            
            if(!CheckHitTarget(hit)) {
                hit_target.Add(hit);
                if(hit.bBanshee) {
                    hit.Shield_Banshee.SetActive(false);
                    hit.bBanshee = false;
                }
                else {
                    SoundManager.PlaySound(Global.SFX, 70);
                    if (!bReturn) hit.Damaged(CheckDamage(hit), Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, true, false, false);
                    else hit.Damaged(CheckDamage(hit), 2, false, p, true, false, false);
                    hit.HitEffect(ObjectPool.Pool(hit.Ahri_Q_Hit_Pool, Global.Ahri_Q_Hit, false), hit.transform.position);
                }
                p.GetComponent<Ahri>().Passive();
                // Q_Passive is told which pass landed the hit.
                p.GetComponent<Ahri>().Q_Passive(bReturn);
                p.Item_OnHit(hit, bCrit);
                p.AP_Item_Passive(hit);
            }
        }
    }

    private void OnDisable() {
        if (GameEngine.engine.bGameOver) return;

        // This OnDisable takes the place of Bullet's, so the hit record is cleared here.
        hit_target.Clear();
        p.GetComponent<Ahri>().Ball.SetActive(true);
    }

    int CheckDamage(Player enemy) {
        int dmg = p.base_skillDamage[skillNum];
        // The cast truncates, so a base of 50 becomes 60 on a charmed target.
        if (enemy.bCharmed) dmg = (int)(dmg * 1.2f);
        return dmg;
    }
}
