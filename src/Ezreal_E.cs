/*
 * Homing projectile that chases the caster's enemy at 60 units per second and turns its sprite
 * every frame. Only the enemy's own collider counts. A hit strips a Banshee shield or deals
 * base_skillDamage[2], and if f_Ez_W_Hit is above zero it also deals base_skillDamage[1] and
 * clears that mark. Passive runs every time, and then the object disables.
 */
using UnityEngine;

public class Ezreal_E : Bullet {
    private Vector2 dir;

	void Start() {
		speed = 60f;
		SetAngle();
	}

	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, p.enemy.transform.position, Time.deltaTime * speed);
		SetAngle();

		float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
		// The direction runs from the caster to e, not from the projectile. For dir (0, 1), Atan2
		// gives 90, so the sprite sits at 0 degrees for a downSide caster and at 180 otherwise.
		if(p.downSide) transform.rotation = Quaternion.Euler(0f, 0f, angle - 90f);
		else transform.rotation = Quaternion.Euler(0f, 0f, angle + 90f);
    }

    void SetAngle() {
		dir.x = e.transform.position.x - p.transform.position.x;
		dir.y = e.transform.position.y - p.transform.position.y;
		dir.Normalize();
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject == p.enemy.gameObject) {
			Player hit = col.GetComponent<Player>();
			if (hit.bBanshee) {
				hit.Shield_Banshee.SetActive(false);
				hit.bBanshee = false;
			}
			else {
				SoundManager.PlaySound(Global.SFX, 11);
				hit.Damaged(CalculateDamage(p.base_skillDamage[2]), Global.Skill_Data[p.C.index][skillNum].AttackType, bCrit, p, true, false, false);
				hit.HitEffect(ObjectPool.Pool(hit.Ezreal_Q_Hit_Pool, Global.Ezreal_Q_Hit, false), hit.transform.position);
				if(hit.f_Ez_W_Hit > 0f) {
					SoundManager.PlaySound(Global.SFX, 14);
					hit.Damaged(CalculateDamage(p.base_skillDamage[1]), Global.Skill_Data[p.C.index][1].AttackType, false, p, false, false, false);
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

	int CalculateDamage(int dmg) {
		return dmg;
	}

	void OnHit(int itemNum) {

	}
}
