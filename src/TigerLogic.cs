/*
 * Moves the player from horizontal input and jumps on W while touching a trigger. On each Hit it
 * updates the HUD, returns to a fixed start point and loses one life.
 */
using UnityEngine;

public class TigerLogic : MonoBehaviour {
    public float SpeedMov = 1.0f, JumpForce = 1.0f;
    private int life = 4;
    public Rigidbody rb;
    float x, y;
    bool CanJump;
    HudController hudController;

    void Start() { CanJump = false; }

    void Update() {
        y = Input.GetAxis("Horizontal");
        transform.Translate(0, x, -y * Time.deltaTime * SpeedMov);
        if (CanJump)
            if (Input.GetKeyDown(KeyCode.W))
                rb.AddForce(new Vector3(0.0f, JumpForce, 0.0f),
                            ForceMode.Impulse);
    }

    void OnTriggerStay(Collider other) { CanJump = true; }

    void OnTriggerExit(Collider other) { CanJump = false; }

    public void Hit() {
        hudController = FindObjectOfType<HudController>();
        hudController.Heart();
        transform.position = new Vector3(-33, 1, 0);
        life--;
        // Starting from 4, the fifth hit brings life to -1 and destroys the object.
        if (life == -1)
            Destroy(gameObject);
    }
}
