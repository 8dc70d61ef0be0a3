/*
 * Counts calls to Heart, starting with one from Start. Each call from the second to the fifth
 * shifts one life icon by a fixed offset, beginning with life4.
 */
using UnityEngine;

public class HudController : MonoBehaviour {
    public GameObject life1, life2, life3, life4;
    int life;

    void Start() { Heart(); }

    void Update() {}

    public void Heart() {
        life++;
        switch (life) {

        case 2:
            life4.transform.Translate(0, 30.0f, 12.0f);
            break;

        case 3:
            life3.transform.Translate(0, 30.0f, 12.0f);
            break;

        case 4:
            life2.transform.Translate(0, 30.0f, 12.0f);
            break;

        case 5:
            life1.transform.Translate(0, 30.0f, 12.0f);
            break;
        }
    }
}
