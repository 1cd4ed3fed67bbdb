using System.Linq;
using UnityEngine;

// Unity's part: the scene and the prefabs, set up in code as the editor would set them.
public static class Scene {
    public const int Layer_Down = 8, Layer_Up = 9;

    // Global, GameEngine and the main menu with its tabs
    public static void Build() {
        Engine.Clear();
        new GameObject("Global").AddComponent<Global>();
        new GameObject("GameEngine").AddComponent<GameEngine>();
        new GameObject("UIManager").AddComponent<UIManager>().Tabs = Enumerable.Range(0, 3).Select(i => new GameObject("Tab" + i)).ToArray();
    }

    public static T Champion<T>(int index, int layer, float x, float y) where T : Player, new() {
        GameObject obj = new GameObject(typeof(T).Name);
        obj.layer = layer;
        obj.transform.position = new Vector3(x, y, 0f);
        obj.AddComponent<Collider2D>();
        T p = obj.AddComponent<T>();
        p.downSide = layer == Layer_Down;
        p.C = new Champion { index = index, level = 1, skillLevel = new[] { 1, 1, 1, 1 } };
        p.base_skillDamage = new[] { 50, 40, 60, 100 };
        p.second_skillDamage = new[] { 30, 0, 0, 45 };
        p.Shield_Banshee = Effect("Shield_Banshee");
        p.Ez_W_Effect = Effect("Ez_W_Effect");
        p.Ez_W_Hit_Effect = Effect("Ez_W_Hit_Effect");
        p.Leblanc_Q_Effect = Effect("Leblanc_Q_Effect");
        if (p is Ahri ahri) ahri.Ball = new GameObject("Ball");
        return p;
    }

    static GameObject Effect(string name) {
        GameObject effect = new GameObject(name);
        effect.SetActive(false);
        return effect;
    }

    public static void Versus(Player a, Player b) {
        a.enemy = b;
        b.enemy = a;
    }

    // A skill's prefab, put away until it is fired: from p towards e
    public static T Shot<T>(Player p, Player e, int skillNum) where T : Bullet, new() {
        T b = Prefab<T>(p);
        b.p = p;
        b.e = e;
        b.skillNum = skillNum;
        b.bShoot = true;
        b.Dir = new Vector2(e.transform.position.x - p.transform.position.x, e.transform.position.y - p.transform.position.y);
        b.Dir.Normalize();
        b.angle = Mathf.Atan2(b.Dir.y, b.Dir.x) * Mathf.Rad2Deg;
        return b;
    }

    public static T Prefab<T>(Player p) where T : MonoBehaviour, new() {
        GameObject obj = new GameObject(typeof(T).Name);
        obj.SetActive(false);
        obj.transform.position = p.transform.position;
        obj.AddComponent<Collider2D>();
        return obj.AddComponent<T>();
    }

    // The battle's status panel for a champion, put away until it is opened
    public static BattlePanel_Status Panel(Champion champ, bool isMine, int rating) {
        GameObject obj = new GameObject("BattlePanel_Status");
        obj.SetActive(false);
        BattlePanel_Status panel = obj.AddComponent<BattlePanel_Status>();
        panel.isMine = isMine;
        panel.champ = champ;
        panel.rating = rating;
        panel.info = Widget<ChampionStatInfo>();
        panel.info.txt_SkillDamage = Widgets<UILabel>(4);
        panel.txt_Title = Widget<UILabel>();
        panel.portrait = Widget<UISprite>();
        panel.txt_Name = Widget<UILabel>();
        panel.txt_Level = Widget<UILabel>();
        panel.img_tier = Widget<UISprite>();
        panel.txt_Rating = Widget<UILabel>();
        panel.img_skills = Widgets<UISprite>(4);
        panel.skills_level = Widgets<UILabel>(4);
        panel.img_items = Widgets<UISprite>(6);
        panel.items_level = Widgets<UILabel>(6);
        foreach (UILabel label in panel.items_level) label.transform.parent = new GameObject("ItemLevelBox").transform;
        return panel;
    }

    static T Widget<T>() where T : MonoBehaviour, new() {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    static T[] Widgets<T>(int n) where T : MonoBehaviour, new() {
        return Enumerable.Range(0, n).Select(i => Widget<T>()).ToArray();
    }
}
