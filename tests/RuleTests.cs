using UnityEngine;
using Xunit;

// The rules that the skills rest on.
public class RuleTests {
    Ahri ahri;
    Kennen kennen;

    public RuleTests() {
        Scene.Build();
        ahri = Scene.Champion<Ahri>(0, Scene.Layer_Down, 0f, 0f);
        kennen = Scene.Champion<Kennen>(2, Scene.Layer_Up, 0f, 10f);
        Scene.Versus(ahri, kennen);
    }

    [Fact]
    public void Death_EndsTheGame_AndAhriQNoLongerReturnsTheBall() {
        ahri.Ball.SetActive(false);
        Ahri_Q q = Scene.Shot<Ahri_Q>(ahri, kennen, 0);
        q.gameObject.SetActive(true);
        kennen.Damaged(999, 1, false, ahri, true, false, false);
        Assert.False(kennen.bDead || GameEngine.engine.bGameOver);
        kennen.Damaged(1, 1, false, ahri, true, false, false);
        Assert.True(kennen.bDead && GameEngine.engine.bGameOver);
        q.gameObject.SetActive(false);
        Assert.False(ahri.Ball.activeSelf);
    }

    [Fact]
    public void Passives_AhriHealsAtNine_EzrealStacksToFiveThenLosesThem_KennenStunWearsOff() {
        for (int i = 0; i < 8; i++) ahri.Passive();
        Assert.Equal(1000, ahri.nHealth);
        ahri.Passive();
        Assert.Equal(1030, ahri.nHealth);
        Assert.Equal(0, ahri.nEssence);

        Ezreal ezreal = Scene.Champion<Ezreal>(1, Scene.Layer_Down, 5f, 0f);
        for (int i = 0; i < 6; i++) ezreal.Passive();
        Assert.Equal(5, ezreal.nPassive_Stack);
        Engine.Play(5.9f);
        ezreal.Passive();
        Engine.Play(5.9f);
        Assert.Equal(5, ezreal.nPassive_Stack);
        Engine.Play(0.2f);
        Assert.Equal(0, ezreal.nPassive_Stack);

        for (int i = 0; i < 3; i++) kennen.Passive(ahri);
        Assert.True(ahri.bStunned);
        Engine.Play(1.1f);
        Assert.False(ahri.bStunned);
    }

    [Fact]
    public void Items_ADOnHit_APOnSkill_ByLevel_EmptySlotsSkipped() {
        kennen.C.equip[1] = new Item { name = "Blade", type = Item.AD, level = 1 };
        kennen.C.equip[4] = new Item { name = "Rod", type = Item.AP, level = 2 };
        Kennen_Q q = Scene.Shot<Kennen_Q>(kennen, ahri, 0);
        q.gameObject.SetActive(true);
        Engine.Play(0.5f);
        Assert.Equal(1000 - 50 - 10 - 20, ahri.nHealth);
    }
}
