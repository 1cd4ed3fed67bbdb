using UnityEngine;

public class SoundManager {
    public static void PlaySound(AudioClip[] sfx, int index) {
        AudioSource.PlayClipAtPoint(sfx[index], Vector3.zero);
    }
}
