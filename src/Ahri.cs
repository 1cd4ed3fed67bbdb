using UnityEngine;

public class Ahri : Player {
    const int Essence_Max = 9, Essence_Heal = 30, Q_Return_Heal = 5;

    // Q를 던진 동안 숨는 구슬
    public GameObject Ball;
    public int nEssence;

    // 스킬 적중마다 정기 충전, 9번째에 회복
    public void Passive() {
        if (++nEssence < Essence_Max) return;
        nEssence = 0;
        nHealth += Essence_Heal;
    }

    public void Q_Passive(bool bReturn) {
        if (bReturn) nHealth += Q_Return_Heal;
    }
}
