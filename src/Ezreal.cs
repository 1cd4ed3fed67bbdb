using UnityEngine;

public class Ezreal : Player {
    const int Stack_Max = 5;
    const float Stack_Time = 6f;

    public int nPassive_Stack;
    public float fPassive_Time;

    // 스킬 적중마다 중첩, 최대 5, 적중 없이 6초 지나면 사라짐
    public void Passive() {
        if (nPassive_Stack < Stack_Max) nPassive_Stack++;
        fPassive_Time = Stack_Time;
    }

    protected override void Update() {
        base.Update();
        if (fPassive_Time > 0f && (fPassive_Time -= Time.deltaTime) <= 0f) nPassive_Stack = 0;
    }
}
