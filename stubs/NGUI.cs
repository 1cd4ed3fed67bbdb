// Stand-in for NGUI (UI widgets), which can't be had here: only the members the scripts use.
using UnityEngine;

public class UILabel : MonoBehaviour {
    public string text;
}

public class UISprite : MonoBehaviour {
    public string spriteName;
}
