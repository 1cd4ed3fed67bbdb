public class Yasuo_Q : Bullet {
    public void Setting() {
        speed = 50f;
    }
}
