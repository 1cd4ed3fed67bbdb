using UnityEngine;

public class GameEngine : MonoBehaviour {
    public static GameEngine engine;
    public bool bGameOver;

    void Awake() {
        engine = this;
    }
}
