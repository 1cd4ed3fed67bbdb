using System;
using System.Linq;
using UnityEngine;

// The start: Ahri against Kennen. Ahri throws Q, Kennen casts his storm, then Ahri's status panel opens.
Scene.Build();
Ahri ahri = Scene.Champion<Ahri>(0, Scene.Layer_Down, 0f, -5f);
Kennen kennen = Scene.Champion<Kennen>(2, Scene.Layer_Up, 0f, 5f);
Scene.Versus(ahri, kennen);
int[] health = { ahri.nHealth, kennen.nHealth };

void Play(float fSeconds) {
    for (int n = (int)Math.Round(fSeconds / 0.02f); n > 0; n--) {
        Engine.Frame(0.02f);
        Player[] players = { ahri, kennen };
        for (int i = 0; i < 2; i++) {
            if (players[i].nHealth == health[i]) continue;
            Console.WriteLine($"{Time.time:0.00}s {players[i].gameObject.name} {players[i].nHealth - health[i]:+0;-0}, health {players[i].nHealth}" + (players[i].bStunned ? " (stunned)" : ""));
            health[i] = players[i].nHealth;
        }
    }
}

Console.WriteLine("Ahri casts Q");
Ahri_Q q = Scene.Shot<Ahri_Q>(ahri, kennen, 0);
ahri.Ball.SetActive(false);
q.gameObject.SetActive(true);
Play(2f);
Console.WriteLine($"Q put away: {!q.gameObject.activeSelf}, Ball shown: {ahri.Ball.activeSelf}");

Console.WriteLine("Kennen casts R");
Kennen_R r = Scene.Prefab<Kennen_R>(kennen);
r.p = kennen;
r.skillNum = 3;
r.GetComponent<Collider2D>().radius = 12f;
r.gameObject.SetActive(true);
Play(2f);
r.gameObject.SetActive(false);

Console.WriteLine("Ahri's status panel");
ahri.C.level = 6;
ahri.C.skillLevel = new[] { 3, 2, 1, 1 };
ahri.C.equip[0] = new Item { name = "Rabadon", type = Item.AP, index = 3, level = 2 };
BattlePanel_Status panel = Scene.Panel(ahri.C, true, 1450);
panel.gameObject.SetActive(true);
Console.WriteLine($"{panel.txt_Title.text} | {panel.portrait.spriteName} {panel.txt_Name.text} {panel.txt_Level.text} | {panel.txt_Rating.text} {panel.img_tier.spriteName}");
Console.WriteLine("skills: " + string.Join(", ", panel.img_skills.Select((s, i) => $"{s.spriteName} Lv{panel.skills_level[i].text} dmg {panel.info.txt_SkillDamage[i].text}")));
Console.WriteLine("items: " + string.Join(", ", panel.img_items.Select((s, i) => s.gameObject.activeSelf ? $"{s.spriteName} Lv{panel.items_level[i].text}" : "-")));
