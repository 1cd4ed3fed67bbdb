public class Kennen : Player {
    const int Mark_Max = 3;
    const float Stun_Time = 1f;

    // 폭풍 표식, 3번째에 기절
    public void Passive(Player hit) {
        if (++hit.nStorm_Mark < Mark_Max) return;
        hit.nStorm_Mark = 0;
        hit.bStunned = true;
        hit.fStun_Time = Stun_Time;
    }
}
