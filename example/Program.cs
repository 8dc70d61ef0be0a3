// The host's part of the engine: builds the level's scene, wires what the inspector would,
// and plays one frame for each line typed on standard input.
using System;
using System.Linq;
using UnityEngine;

// Builds a scene by hand, runs its first frame and prints a summary of the spawned clones, then
// plays one frame per input line and prints the state after it. Level clears the engine's static
// scene, adds objects and fills script fields, and Play turns a line's words into input, trigger
// and collision messages before Engine.Frame.
var level = new Level();
Console.WriteLine(level.Start());
string line;
// The loop stops only at end of input, and an empty line still plays a frame with the axis at 0
// and no keys.
while ((line = Console.ReadLine()) != null)
    Console.WriteLine(level.Play(line));

public class Level {
    public readonly GameObject Tiger, Performer, Animated;
    public readonly GameObject[] Hearts;
    public readonly Collider Ground;
    /// <summary>
    /// These are the first Ring and Jug clones, set by Start, and they stay null until Start runs.
    /// </summary>
    public GameObject Ring, Jug;
    /// <summary>
    /// This is kept between lines: after "ground", every frame sends OnTriggerStay until a line
    /// says "air".
    /// </summary>
    bool grounded;
    int frame;

    public Level() {
        Engine.NewScene();
        // Steps, Jug, Ring, Wall and Flash are made but not added to the scene, so they get no
        // Start or Update, and only their "(Clone)" copies from Instantiate play.
        var plane = Add("Plane").AddComponent<PlaneController>();
        (plane.Steps = new GameObject("Steps")).AddComponent<StepsController>();
        (plane.Jug = new GameObject("Jug")).AddComponent<JugController>();
        (plane.Ring = new GameObject("Ring")).AddComponent<RingController>();
        plane.Wall = new GameObject("Wall");
        plane.Flash = new GameObject("Flash");
        Tiger = Add("Tiger");
        Tiger.transform.position = new Vector3(-33, 1, 0);
        Tiger.transform.eulerAngles = new Vector3(0, -90, 0);
        // Components get messages in the order they are added, and rb is filled here rather than
        // looked up.
        Tiger.AddComponent<TigerLogic>().rb = Tiger.AddComponent<Rigidbody>();
        Tiger.AddComponent<Collider>();
        var hud = Add("HUD").AddComponent<HudController>();
        Hearts = new[] { hud.life1 = Add("life1"), hud.life2 = Add("life2"), hud.life3 = Add("life3"), hud.life4 = Add("life4") };
        Performer = Add("Performer");
        Performer.transform.eulerAngles = new Vector3(0, 90, 0);
        Performer.AddComponent<Animator>();
        Performer.AddComponent<CharlieMoved1>().rb = Performer.AddComponent<Rigidbody>();
        Animated = Add("Animated");
        Animated.AddComponent<Animator>();
        Animated.AddComponent<CharlieMoved>();
        Ground = Add("Ground").AddComponent<Collider>();
    }

    static GameObject Add(string name) {
        var o = new GameObject(name);
        Engine.scene.Add(o);
        return o;
    }

    /// <summary>
    /// Names must match exactly, so a clone of a clone (ending "(Clone)(Clone)") is not counted,
    /// and results come in scene order.
    /// </summary>
    public static GameObject[] Clones(string prefab) => Engine.scene.Where(o => o.name == prefab + "(Clone)").ToArray();

    // The first frame: the level's Start and first Update.
    public string Start() {
        Frame();
        Ring = Clones("Ring")[0];
        Jug = Clones("Jug")[0];
        return string.Join("\n", new[] { "Steps", "Wall", "Jug", "Ring" }.Select(name => {
            var all = Clones(name);
            var xs = all.Select(o => o.transform.position.x);
            var t = all[0].transform;
            return $"{name}: {all.Length}, x {F(xs.Min())} to {F(xs.Max())}, one at {V(t.position)} turned {V(t.eulerAngles)}";
        }));
    }

    public string Play(string line) {
        // The axis is reset per line, so a number holds for one frame, and keys pressed are
        // cleared by Engine.Frame.
        Input.axes["Horizontal"] = 0;
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
            if (word == "W")
                Input.keysDown.Add(KeyCode.W);
            else if (word == "ground")
                grounded = true;
            else if (word == "air") {
                grounded = false;
                Touch("OnTriggerExit");
            } else if ((word == "ring" || word == "jug") && Engine.scene.Contains(Tiger))
                (word == "ring" ? Ring : Jug).SendMessage("OnCollisionEnter", new Collision { collider = Tiger.GetComponent<Collider>() });
            else if (word == "land")
                Animated.GetComponent<CharlieMoved>().ImDown();
            else if (float.TryParse(word, out var axis))
                Input.axes["Horizontal"] = axis;
        }
        // The stay is sent after all words are read and before the frame, so "ground air" sends
        // OnTriggerExit and no stay.
        if (grounded)
            Touch("OnTriggerStay");
        Frame();
        var flash = Clones("Flash").Select(o => V(o.transform.position)).FirstOrDefault("none");
        return $"{frame}: tiger {(Engine.scene.Contains(Tiger) ? Moved(Tiger) : "gone")}, hearts y {string.Join(" ", Hearts.Select(h => F(h.transform.position.y)))}, "
               + $"flash {flash}, ring x {F(Ring.transform.position.x)}, performer {Moved(Performer)} {Values(Performer)}, animated {Values(Animated)}";
    }

    // The tiger's and the performer's triggers against the ground.
    void Touch(string message) {
        Tiger.SendMessage(message, Ground);
        Performer.SendMessage(message, Ground);
    }

    void Frame() {
        Engine.Frame();
        frame++;
    }

    static string Moved(GameObject o) => $"{V(o.transform.position)} vy {F(o.GetComponent<Rigidbody>().velocity.y)}";

    static string Values(GameObject o) => string.Join(" ", o.GetComponent<Animator>().values.Select(v => $"{v.Key}={v.Value}"));

    // Rounded to 2 places, with no "-0".
    static string F(float v) => (MathF.Round(v, 2) + 0f).ToString();

    /// <summary>
    /// Each part goes through F, so -0.004 prints as 0: rounding gives -0, and -0 + 0f is +0.
    /// </summary>
    static string V(Vector3 v) => $"({F(v.x)}, {F(v.y)}, {F(v.z)})";
}
