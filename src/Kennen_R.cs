/*
 * Damage zone that tracks occupants through trigger events: one enemy-layer player in e, one
 * illusion in e_clone and one layer-11 player in c. While enabled, a coroutine damages each
 * tracked occupant every 0.5 s, and the damage grows with that occupant's nKennen_UltimateStack.
 * Leaving the zone or disabling it resets the stack and clears the slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kennen_R : MonoBehaviour {
    public int champNum, skillNum;
    public Kennen p;
    public Player e, e_clone, c;

    private void OnEnable() {
        // It is started by name so that OnDisable can stop it with the same string.
        StartCoroutine("CheckEnemy");
    }
    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.layer == p.enemy.gameObject.layer) {
            if (col.GetComponent<Player>().bIllusion) {
                // A later entrant of the same kind replaces the one already stored.
                e_clone = col.GetComponent<Player>();
            }
            else {
                e = col.GetComponent<Player>();
            }
        }
        else if (col.gameObject.layer == 11) {
            c = col.GetComponent<Player>();
        }
    }
    private void OnTriggerExit2D(Collider2D col) {
        if (col.gameObject.layer == p.enemy.gameObject.layer) {
            // Leaving resets the stack, so re-entering starts again at base damage.
            col.GetComponent<Player>().nKennen_UltimateStack = 0;
            if (col.GetComponent<Player>().bIllusion) {
				e_clone = null;
			}
            else {
				e = null;
			}
        }
        else if (col.gameObject.layer == 11) {
            col.GetComponent<Player>().nKennen_UltimateStack = 0;
            c = null;
        }
    }
    IEnumerator CheckEnemy() {
        while (true) {
            if (e != null) {
				// A shield absorbs the whole tick, and the stack does not grow.
				if (e.bBanshee) {
					e.Shield_Banshee.SetActive(false);
					e.bBanshee = false;
				}
				else {
					SoundManager.PlaySound(Global.SFX, 27);
					// Each tick adds 10% of the base per stack already taken: with a base of 100,
					// ticks deal 100, 110, 120, 130 and so on, and the int cast truncates the
					// bonus.
					int dmg = p.base_skillDamage[3] + (int)(p.base_skillDamage[3] * 0.1f * e.nKennen_UltimateStack);
					e.Damaged(dmg, Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, false, false, false);
					e.nKennen_UltimateStack++;
					p.AP_Item_Passive(e);
					e.HitEffect(ObjectPool.Pool(e.Kennen_R_Hit_Pool, Global.Kennen_R_Hit, false), e.transform.position);
					// The stack was just incremented, so Passive fires on the first three ticks
					// only.
					if (e.nKennen_UltimateStack <= 3) p.Passive(e);
				}
			}
            if (e_clone != null) {
				if (e_clone.bBanshee) {
					e_clone.Shield_Banshee.SetActive(false);
					e_clone.bBanshee = false;
				}
				else {
					SoundManager.PlaySound(Global.SFX, 27);
					int dmg = p.base_skillDamage[3] + (int)(p.base_skillDamage[3] * 0.1f * e_clone.nKennen_UltimateStack);
					e_clone.Damaged(dmg, Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, false, false, false);
					e_clone.nKennen_UltimateStack++;
					p.AP_Item_Passive(e_clone);
					e_clone.HitEffect(ObjectPool.Pool(e_clone.Kennen_R_Hit_Pool, Global.Kennen_R_Hit, false), e_clone.transform.position);
					if (e_clone.nKennen_UltimateStack <= 3) p.Passive(e_clone);
				}
            }
            // The layer-11 occupant gets no Banshee check.
            if (c != null) {
				SoundManager.PlaySound(Global.SFX, 27);
				int dmg = p.base_skillDamage[3] + (int)(p.base_skillDamage[3] * 0.1f * c.nKennen_UltimateStack);
                c.Damaged(dmg, Global.Skill_Data[p.C.index][skillNum].AttackType, false, p, false, false, false);
				c.nKennen_UltimateStack++;
				p.AP_Item_Passive(c);
				c.HitEffect(ObjectPool.Pool(c.Kennen_R_Hit_Pool, Global.Kennen_R_Hit, false), c.transform.position);
				if (c.nKennen_UltimateStack <= 3) p.Passive(c);
            }
            // The loop checks once immediately on enable, then again after each 0.5 s wait.
            yield return new WaitForSeconds(0.5f);
        }
    }
    void OnDisable() {
        StopCoroutine("CheckEnemy");
        if(e != null) {
            e.nKennen_UltimateStack = 0;
			e = null;
        }
        if(e_clone != null) {
            e_clone.nKennen_UltimateStack = 0;
            e_clone = null;
        }
        if(c != null) {
            c.nKennen_UltimateStack = 0;
			c = null;
		}
    }
}
