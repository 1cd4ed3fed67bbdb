/*
 * Short lightning line from the caster p to the player e. Each enable sets both widths to 4 and
 * shrinks them by 8 per second for 0.5 s, so they reach zero as the object disables itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kennen_W : MonoBehaviour {
    public Kennen p;
    LineRenderer lightning;
    public Player e;

    float time;

    private void OnEnable() {
        // The LineRenderer is fetched once and cached, and later enables reuse it.
        if(lightning == null) {
            lightning = GetComponent<LineRenderer>();
            Vector3[] Pos = new Vector3[2];
            Pos[0] = transform.position;
            Pos[1] = transform.position;
            lightning.SetPositions(Pos);
        }
        lightning.startWidth = 4f;
        lightning.endWidth = 4f;
        time = 0.5f;
        StartCoroutine(InActive());
    }
    private void FixedUpdate() {
        lightning.SetPosition(0, p.transform.position);
        // e must be assigned before enabling, since this runs every physics step.
        lightning.SetPosition(1, e.transform.position);

        if(time > 0f) {
            time -= Time.deltaTime;
            lightning.startWidth -= 8f * Time.deltaTime;
            lightning.endWidth -= 8f * Time.deltaTime;
        }
    }
    private void OnDisable() {
        // Both ends collapse onto the caster, leaving a zero-length line.
        lightning.SetPosition(0, p.transform.position);
        lightning.SetPosition(1, p.transform.position);
    }

    IEnumerator InActive() {
        yield return new WaitForSeconds(0.5f);
        gameObject.SetActive(false);
    }
}
