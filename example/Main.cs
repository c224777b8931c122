// Does the engine's part: builds the tank, then runs a 0.02 s frame for each input line.
UnityEngine.Time.time = 0;
// Each frame adds this to Time.time only after its Update messages, so the first frame runs at
// time 0 and the seventh at about 0.12.
UnityEngine.Time.deltaTime = 0.02f;
UnityEngine.GameObject tank = new("Tank");
UnityEngine.Rigidbody body = tank.AddComponent<UnityEngine.Rigidbody>();
TankMovement movement = tank.AddComponent<TankMovement>();
movement.m_MovementAudio = tank.AddComponent<UnityEngine.AudioSource>();
movement.m_ShellExplosionAudio = tank.AddComponent<UnityEngine.AudioSource>();
movement.m_EngineIdling = new UnityEngine.AudioClip { name = "EngineIdling", length = 1 };
movement.m_EngineDriving = new UnityEngine.AudioClip { name = "EngineDriving", length = 1 };
movement.m_ShellExplosion = new UnityEngine.AudioClip { name = "ShellExplosion", length = 0.1f };
tank.AddComponent<TankShooting>();
UnityEngine.GameObject canvas = new("Canvas");
// With this parent, the canvas's world heading is its own local turn plus the tank's heading.
canvas.transform.parent = tank.transform;
canvas.AddComponent<UIDirectionControl>();
// Start goes out only after every component is added and the audio fields are set.
tank.SendMessage("Start");
canvas.SendMessage("Start");

string line;
while ((line = System.Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
    // A missing word gives 0, and a word that is not a number makes float.Parse throw. For
    // example, "1 1" sets both axes to 1.
    UnityEngine.Input.axes["VerticalUI"] = words.Length > 0 ? float.Parse(words[0]) : 0;
    UnityEngine.Input.axes["HorizontalUI"] = words.Length > 1 ? float.Parse(words[1]) : 0;
    // The key set is replaced on every line, so a held Space must be written on each line; only
    // the exact third word "space" counts.
    UnityEngine.Input.keys = words.Length > 2 && words[2] == "space" ? [UnityEngine.KeyCode.Space] : [];
    tank.SendMessage("Update");
    canvas.SendMessage("Update");
    UnityEngine.Time.time += UnityEngine.Time.deltaTime;
    UnityEngine.Vector3 p = tank.transform.position;
    System.Console.WriteLine($"Tank at ({p.x:F2}, {p.y:F2}, {p.z:F2}) heading {tank.transform.rotation.eulerAngles.y}"
        + $" canvas {canvas.transform.rotation.eulerAngles.y} engine {(movement.m_MovementAudio.isPlaying ? "on" : "off")}");
}
// OnDisable is sent after the input ends, even when there was no input at all.
tank.SendMessage("OnDisable");
System.Console.WriteLine("Tank body kinematic: " + body.isKinematic);
