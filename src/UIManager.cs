using UnityEngine;

public class UIManager : MonoBehaviour {
    public static UIManager uiManager;
    public GameObject[] Tabs;

    void Awake() {
        uiManager = this;
    }

    public void MainMenu(GameObject tab) {
        foreach (GameObject t in Tabs) t.SetActive(t == tab);
    }
}
