/*
 * Passes the horizontal input axis to the Animator's SpeedY parameter every frame; ImDown clears
 * the Grounded and jump flags.
 */
using UnityEngine;

public class CharlieMoved : MonoBehaviour {
    public float SpeedMov = 1.0f;
    Animator anim;
    float x, y;

    void Start() {
        anim = GetComponent<Animator>();
    }

    void Update() {
        y = Input.GetAxis("Horizontal");
        anim.SetFloat("SpeedX", x);
        anim.SetFloat("SpeedY", y);
    }
    public void ImDown() {
        anim.SetBool("Grounded", false);
        anim.SetBool("jump", false);
    }
}
