// 바람 장막: 움직이지 않는 투사체
public class Yasuo_W : Bullet {
}
