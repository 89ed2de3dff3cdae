using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    public float b;
    public GameObject a;
    Quaternion Quaa = Quaternion.Euler(0, 0, -30);
    // Start is called before the first frame update
    void Start()
    {
        Invoke("shake1", 0.9f);
        Invoke("shake2", 1.3f);
        Invoke("shake3", 1.6f);
    }

    void shake1()
    {
        Vector3 Pos1 = new Vector3(20, 0, 0);
        Quaternion roll = Quaternion.Euler(new Vector3(0f, 0f, 30));
        // Tweens the rotation of a from its current value to a 30 degree roll over 0.3 s.
        TweenRotation tween = UITweener.Begin<TweenRotation>(a, 0.3f, 0);
        tween.from = tween.rotation.eulerAngles;
        tween.to = roll.eulerAngles;
    }

    void shake2()
    {

    }

    void shake3() {

    }

}
