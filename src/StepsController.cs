using UnityEngine;

public class StepsController : MonoBehaviour {
    // Start is called once before the first execution of Update after the
    // MonoBehaviour is created
    void Start() {
        // Tilts each step 50 degrees on x at spawn.
        transform.eulerAngles = new Vector3(50, 180, 0);
    }

    // Update is called once per frame
    void Update() {}
}
