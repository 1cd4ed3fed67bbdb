/*
 * Base projectile shared by the skill classes. On enable it rotates to angle, offset one way for a
 * downSide caster and the other way otherwise, and starts a 2-second timeout that clears p, e and
 * bShoot, wipes the trail and disables the object. While bShoot is set, Update moves the
 * projectile along Dir at speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;

// 투사체의 움직임, 비활성화 관리

public class Bullet : MonoBehaviour {
	// 종족, 스킬번호
	public int champNum, skillNum;
	// 목표 방향, 각도
	public Vector2 Dir;
	public float angle;
	// 이미지
	public SpriteRenderer BulletImage;
	// 발사체 활성화 여부
	public bool bShoot;
	public bool bCrit;

	public float speed;
	public Player p;
	public Player e;

	public List<Player> hit_target = new List<Player>();

	public PhotonView viewer;

	public TrailRenderer trail;

    public void OnEnable() {
        if (p.downSide) {
            transform.rotation = Quaternion.Euler(0, 0, angle - 90);
        }
        else {
            transform.rotation = Quaternion.Euler(0, 0, angle + 90);
        }

        if(GetComponent<Yasuo_Q>() != null) {
            GetComponent<Yasuo_Q>().Setting();
        }

        StartCoroutine(InActive());
	}

	void Update () {
        Move(Dir);
	}

	public void Move(Vector2 Dir) {
        // Objects carrying Yasuo_W are never moved here.
        if(GetComponent<Yasuo_W>() != null) return;

        if (bShoot)
            transform.position = new Vector3(transform.position.x + Dir.x * Time.deltaTime * speed, transform.position.y + Dir.y * Time.deltaTime * speed, 0f);
    }

	// 2초 후 삭제
	IEnumerator InActive () {
		yield return new WaitForSeconds(2f);
		p = null;
		e = null;
		bShoot = false;
        if(trail != null) trail.Clear();
		gameObject.SetActive(false);
	}

	public void OnDisable () {
		hit_target.Clear();
	}

	public bool CheckHitTarget (Player hit) {
		// hit_target is cleared on disable, so this record lasts for one flight of the pooled
		// object.
		if (hit_target.Count > 0) return hit_target.Exists(x => x == hit);
		return false;
	}
}
