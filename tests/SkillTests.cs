using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each skill as the engine runs it: set up as its prefab, fired, frames played, contacts by position.
public class SkillTests {
    Ahri ahri;
    Ezreal ezreal;
    Kennen kennen;

    public SkillTests() {
        Scene.Build();
        ahri = Scene.Champion<Ahri>(0, Scene.Layer_Down, 0f, 0f);
        ezreal = Scene.Champion<Ezreal>(1, Scene.Layer_Down, -30f, 0f);
        kennen = Scene.Champion<Kennen>(2, Scene.Layer_Up, 0f, 10f);
        Scene.Versus(ahri, kennen);
        ezreal.enemy = kennen;
    }

    static T Fire<T>(T bullet) where T : MonoBehaviour {
        bullet.gameObject.SetActive(true);
        return bullet;
    }

    [Fact]
    public void Bullet_TurnsBySide_FliesAlongDir_PutAwayAfter2s() {
        Bullet down = Scene.Shot<Bullet>(ahri, kennen, 0), up = Scene.Shot<Bullet>(kennen, ahri, 0);
        down.speed = up.speed = 10f;
        down.angle = up.angle = 30f;
        Fire(down);
        Fire(up);
        Assert.Equal(-60f, down.transform.rotation.eulerAngles.z);
        Assert.Equal(120f, up.transform.rotation.eulerAngles.z);
        Engine.Play(1f);
        Assert.Equal(10f, down.transform.position.y, 3);
        Assert.Equal(0f, up.transform.position.y, 3);
        Engine.Play(0.9f);
        Assert.True(down.gameObject.activeSelf);
        Engine.Play(0.2f);
        Assert.False(down.gameObject.activeSelf);
        Assert.Null(down.p);
    }

    [Fact]
    public void BansheesVeil_ShieldTakesTheSkill() {
        kennen.bBanshee = true;
        kennen.Shield_Banshee.SetActive(true);
        Kennen_Q q = Fire(Scene.Shot<Kennen_Q>(ahri, kennen, 0));
        Engine.Play(0.5f);
        Assert.Equal(1000, kennen.nHealth);
        Assert.False(kennen.bBanshee);
        Assert.False(kennen.Shield_Banshee.activeSelf);
        Assert.False(q.gameObject.activeSelf);
    }

    [Fact]
    public void AhriQ_OutAndBack_OncePerPass_CharmBonus_BallShownAfter() {
        kennen.Charmed(10f, false);
        ahri.Ball.SetActive(false);
        Ahri_Q q = Fire(Scene.Shot<Ahri_Q>(ahri, kennen, 0));
        Engine.Play(0.3f);
        Assert.True(q.speed < 50f && !q.bReturn);
        Assert.Equal(1000 - 60, kennen.nHealth);
        kennen.transform.position = new Vector3(0f, 14f, 0f);
        Engine.Play(0.4f);
        Assert.True(q.bReturn);
        Assert.Equal(1000 - 60, kennen.nHealth);
        Engine.Play(1.5f);
        Assert.Equal(1000 - 120, kennen.nHealth);
        Assert.False(q.gameObject.activeSelf);
        Assert.True(ahri.Ball.activeSelf);
    }

    [Fact]
    public void AhriW_WaitsBesideAhri_HomesOnTarget_30PercentWithin5s_VanishesIfTargetDead() {
        Ahri_W w = Scene.Shot<Ahri_W>(ahri, kennen, 1);
        w.num = 2;
        w.speed = 20f;
        Fire(w);
        Engine.Frame(0.02f);
        Assert.Equal(2f, w.transform.position.x);
        kennen.transform.position = new Vector3(8f, 8f, 0f);
        w.target = kennen;
        Engine.Play(1f);
        Assert.Equal(1000 - 40, kennen.nHealth);
        Assert.False(w.gameObject.activeSelf);
        Fire(w).target = kennen;
        Engine.Play(0.1f);
        Assert.Equal(1000 - 40 - 12, kennen.nHealth);
        kennen.bDead = true;
        Fire(w);
        Engine.Frame(0.02f);
        w.target = kennen;
        Engine.Frame(0.02f);
        Assert.False(w.gameObject.activeSelf);
        Assert.Equal(1000 - 52, kennen.nHealth);
    }

    [Fact]
    public void AhriE_DamagesAndCharmsFor2s() {
        Fire(Scene.Shot<Ahri_E>(ahri, kennen, 2));
        Engine.Play(0.5f);
        Assert.Equal(1000 - 60, kennen.nHealth);
        Assert.True(kennen.bCharmed);
        Engine.Play(1.9f);
        Assert.False(kennen.bCharmed);
    }

    [Fact]
    public void AhriR_HomesOnTarget() {
        Ahri_R r = Fire(Scene.Shot<Ahri_R>(ahri, kennen, 3));
        r.target = kennen;
        kennen.transform.position = new Vector3(-6f, 6f, 0f);
        Engine.Play(0.5f);
        Assert.Equal(1000 - 100, kennen.nHealth);
        Assert.False(r.gameObject.activeSelf);
    }

    [Fact]
    public void EzrealQ_DamagesAndSetsOffTheMark() {
        kennen.Ez_W_Hit();
        Fire(Scene.Shot<Ezreal_Q>(ezreal, kennen, 0));
        Engine.Play(1f);
        Assert.Equal(1000 - 50 - 40, kennen.nHealth);
        Assert.Equal(0f, kennen.f_Ez_W_Hit);
        Assert.False(kennen.Ez_W_Effect.activeSelf);
        Assert.True(kennen.Ez_W_Hit_Effect.activeSelf);
    }

    [Fact]
    public void EzrealW_MarksTheEnemy_MarkWearsOff() {
        Ezreal_W w = Fire(Scene.Shot<Ezreal_W>(ezreal, kennen, 1));
        Engine.Play(1f);
        Assert.False(w.gameObject.activeSelf);
        Assert.True(kennen.f_Ez_W_Hit > 0f);
        Assert.True(kennen.Ez_W_Effect.activeSelf);
        Engine.Play(4f);
        Assert.False(kennen.Ez_W_Effect.activeSelf);
    }

    [Fact]
    public void EzrealE_HomesOnEnemy_DamagesAndSetsOffTheMark() {
        kennen.Ez_W_Hit();
        Ezreal_E e = Fire(Scene.Shot<Ezreal_E>(ezreal, kennen, 2));
        Engine.Frame(0.02f);
        kennen.transform.position = new Vector3(-30f, -20f, 0f);
        Engine.Play(0.5f);
        Assert.Equal(1000 - 60 - 40, kennen.nHealth);
        Assert.False(kennen.Ez_W_Effect.activeSelf);
        Assert.False(e.gameObject.activeSelf);
    }

    [Fact]
    public void EzrealR_PassesThrough_HitsEachOnce_PutAwayAfter2s() {
        Player minion = Scene.Champion<Player>(3, 11, 0f, 30f);
        kennen.transform.position = new Vector3(-30f, 10f, 0f);
        minion.transform.position = new Vector3(-30f, 30f, 0f);
        Ezreal_R r = Fire(Scene.Shot<Ezreal_R>(ezreal, kennen, 3));
        Engine.Play(0.5f);
        kennen.transform.position = new Vector3(-30f, 25f, 0f);
        Engine.Play(0.5f);
        Assert.Equal(1000 - 100, kennen.nHealth);
        Assert.Equal(1000 - 100, minion.nHealth);
        Assert.True(r.gameObject.activeSelf);
        Engine.Play(1.1f);
        Assert.False(r.gameObject.activeSelf);
    }

    [Fact]
    public void KennenQ_Damages_ThirdMarkStuns() {
        for (int i = 1; i <= 3; i++) {
            Fire(Scene.Shot<Kennen_Q>(kennen, ahri, 0));
            Engine.Play(0.5f);
            Assert.Equal(1000 - 50 * i, ahri.nHealth);
            Assert.Equal(i % 3, ahri.nStorm_Mark);
        }
        Assert.True(ahri.bStunned);
    }

    [Fact]
    public void KennenW_LightningToTarget_Thins_PutAwayAfterHalfSecond() {
        Kennen_W w = Scene.Prefab<Kennen_W>(kennen);
        LineRenderer line = w.gameObject.AddComponent<LineRenderer>();
        w.p = kennen;
        w.e = ahri;
        Fire(w);
        Engine.Play(0.24f);
        Assert.Equal(10f, line.GetPosition(0).y);
        Assert.Equal(0f, line.GetPosition(1).y);
        Assert.Equal(4f - 8f * 0.24f, line.startWidth, 3);
        Engine.Play(0.3f);
        Assert.False(w.gameObject.activeSelf);
        Assert.Equal(10f, line.GetPosition(1).y);
    }

    [Fact]
    public void KennenR_StrikesEveryHalfSecond_10PercentMore_Marks3Times_ResetsOnLeaveAndEnd() {
        Player illusion = Scene.Champion<Player>(0, Scene.Layer_Down, 3f, 10f), minion = Scene.Champion<Player>(3, 11, -3f, 10f);
        illusion.bIllusion = true;
        kennen.transform.position = new Vector3(0f, 5f, 0f);
        Kennen_R r = Scene.Prefab<Kennen_R>(kennen);
        r.p = kennen;
        r.skillNum = 3;
        r.GetComponent<Collider2D>().radius = 8f;
        Fire(r);
        Engine.Play(1.1f);
        foreach (Player target in new[] { ahri, illusion, minion }) {
            Assert.Equal(1000 - 100 - 110, target.nHealth);
            Assert.Equal(2, target.nKennen_UltimateStack);
        }
        Engine.Play(1f);
        Assert.Equal(1000 - 330 - 130, ahri.nHealth);
        Assert.True(ahri.bStunned);
        Assert.Equal(0, ahri.nStorm_Mark);
        ahri.transform.position = new Vector3(0f, -20f, 0f);
        Engine.Frame(0.02f);
        Assert.Equal(0, ahri.nKennen_UltimateStack);
        r.gameObject.SetActive(false);
        Assert.Equal(0, illusion.nKennen_UltimateStack + minion.nKennen_UltimateStack);
    }

    [Fact]
    public void LeblancQ_SigilThenSecondHitSetsItOff_CopyUsesR() {
        Player leblanc = Scene.Champion<Player>(3, Scene.Layer_Down, 0f, 0f);
        leblanc.enemy = kennen;
        int[] health = { 1000 - 50, 950 - 50 - 30, 870 - 100, 770 - 100 - 45 };
        for (int i = 0; i < 4; i++) {
            Fire(Scene.Shot<Leblanc_Q>(leblanc, kennen, 0)).bCopy = i >= 2;
            Engine.Play(0.5f);
            Assert.Equal(health[i], kennen.nHealth);
            Assert.Equal(i != 1, kennen.f_Leblanc_Q_Time > 0f && kennen.Leblanc_Q_Effect.activeSelf);
        }
        Assert.True(kennen.isCopySkill);
    }
}
