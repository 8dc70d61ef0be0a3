using UnityEngine;

public class PlaneController : MonoBehaviour {

    public GameObject Flash;
    public GameObject Steps, Wall, Jug, Ring;

    float contador;

    int listJug = 9;
    int listRing = 30;
    float distWall = -64.2f;
    float distSteps = -61.37f;
    int distJug = -5;
    int distRing;

    // Utilizados para instanciar os objetos
    int i;

    // Start is called once before the first execution of Update after the
    // MonoBehaviour is created
    void Start() {
        // The counter is reset before each loop because all loops share the field i.
        i = 1;
        // Instanciar os degraus
        while (i <= 28) {
            Instantiate(Steps, new Vector3(distSteps, 4.8f, 25.47f),
                        Quaternion.identity);
            // 28 steps spaced 9.97 apart, starting at -61.37 and ending near 207.8.
            distSteps += 9.97f;
            i++;
        }
        i = 1;
        // Instanciar as paredes
        while (i <= 63) {
            Instantiate(Wall, new Vector3(distWall, 1.48f, 21.93f),
                        Quaternion.identity);
            // 63 walls spaced 4.39 apart, from -64.2 to about 208.
            distWall += 4.39f;
            i++;
        }
        i = 1;
        // Instanciar as jarras
        while (i <= listJug) {
            Instantiate(Jug, new Vector3(distJug, 1f, 0f), Quaternion.identity);
            // Nine jugs from -5 to 195, 25 apart.
            distJug += 25;
            i++;
        }
        // Instanciar os aros
        i = 1;
        while (i <= listRing) {
            Instantiate(Ring, new Vector3(distRing, 3f, 0f),
                        Quaternion.identity);
            distRing += 25;
            i++;
        }
        // A second wall at the first wall's exact position.
        Instantiate(Wall, new Vector3(-64.2f, 1.48f, 21.93f),
                    Quaternion.identity);
    }

    // Update is called once per frame
    void Update() {
        // The counter goes up by one per frame, so timing depends on frame rate.
        contador++;
        if (contador == 20) {
            // Every 20 frames a flash appears at a random spot along the level and is destroyed
            // after 0.3 seconds.
            Destroy(Instantiate(Flash,
                                new Vector3(Random.Range(-64f, 211f),
                                            Random.Range(2.5f, 9f), 23),
                                Quaternion.identity),
                    0.3f);
            contador = 0;
        }
    }
}
