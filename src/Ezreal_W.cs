/*
 * Projectile that marks the first enemy-layer player it touches through Ez_W_Hit, or strips a
 * Banshee shield instead, and then disables. It ignores layer 11 and deals no damage itself.
 */
using UnityEngine;

public class Ezreal_W : Bullet {
    void Start() {
        speed = 50f;
    }

    private void OnEnable() {
        transform.eulerAngles = Vector3.zero;
        transform.localScale = Vector3.one;
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.layer == p.enemy.gameObject.layer) {
            Player hit = col.GetComponent<Player>();
			if (hit.bBanshee) {
				hit.Shield_Banshee.SetActive(false);
				hit.bBanshee = false;
			}
			else {
				SoundManager.PlaySound(Global.SFX, 13);
				hit.Ez_W_Hit();
			}
			gameObject.SetActive(false);
        }
    }
}
