using UnityEngine;

public class RingController : MonoBehaviour {
    float Speed = 0.3f;
    // Start is called once before the first execution of Update after the
    // MonoBehaviour is created
    void Start() {}

    // Update is called once per frame
    void Update() {
        // Rotation is forced every frame so the translation below always follows the same
        // direction.
        transform.eulerAngles = new Vector3(0, 90, 0);
        // Moves 3 units per second along local z; the Speed field is not used.
        transform.Translate(0.0f, 0.0f, -3 * Time.deltaTime);
    }

    void OnCollisionEnter(Collision collision) {
        TigerLogic tiger = collision.collider.GetComponent<TigerLogic>();
        if (tiger != null) {
            tiger.Hit();
        }
    }
}
