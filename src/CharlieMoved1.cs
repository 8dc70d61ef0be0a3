/*
 * Moves the character along its local z axis from horizontal input and passes that input to
 * Animator parameters. A W-key impulse jump is allowed only while some trigger contact is held, as
 * flagged by the trigger callbacks.
 */
using UnityEngine;

public class CharlieMoved1 : MonoBehaviour {
    public float SpeedMov = 1.0f, JumpForce = 1.0f;
    public Rigidbody rb;
    Animator anim;
    float x, y;
    bool CanJump;

    void Start() {
        CanJump = false;
        anim = GetComponent<Animator>();
    }

    void Update() {
        y = Input.GetAxis("Horizontal");
        // Scaling by deltaTime keeps speed independent of frame rate: input 1 with SpeedMov 2
        // moves 2 units per second.
        transform.Translate(0, x, y * Time.deltaTime * SpeedMov);
        anim.SetFloat("SpeedX", x);
        anim.SetFloat("SpeedY", y);

        if (CanJump) {
            if (Input.GetKeyDown(KeyCode.W)) {
                anim.SetBool("jump", true);
                rb.AddForce(new Vector3(0, JumpForce, 0.0f),
                            ForceMode.Impulse);
            }
            anim.SetBool("Grounded", true);
        } else {
            ImDown();
        }
    }

    void OnTriggerStay(Collider other) { CanJump = true; }

    void OnTriggerExit(Collider other) { CanJump = false; }

    public void ImDown() {
        anim.SetBool("Grounded", false);
        anim.SetBool("jump", false);
    }
}
