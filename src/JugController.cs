using UnityEngine;

public class JugController : MonoBehaviour {

    // Start is called once before the first execution of Update after the
    // MonoBehaviour is created
    void Start() {
        // A one-time 0.3 offset along local z at spawn.
        transform.Translate(0.0f, 0.0f, 0.3f);
    }

    // Update is called once per frame
    void Update() {
        // Rotation is reset every frame, so physics can never turn the jug.
        transform.eulerAngles = new Vector3(0, 180, 0);
    }

    void OnCollisionEnter(Collision collision) {
        TigerLogic tiger = collision.collider.GetComponent<TigerLogic>();
        if (tiger != null) {
            tiger.Hit();
        }
    }

}
