// Plays Unity's part: builds each scene the game asks for from the real classes, as the editor's scene files
// would set them (the scenes are not in the repo), feeds input and runs frames of the stand-in's player loop.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every input helper runs frames through Frames or Step, so scene loads that scripts ask for
/// happen in between. Input left set, such as the mouse position, stays set for later frames.
/// Lookups by name take the first object in the scene list.
/// </summary>
public static class Host
{
    public static string scene;
    /// <summary>
    /// Called once a scene's objects exist and before any of them has run a frame, so no Start has
    /// been called yet.
    /// </summary>
    public static Action<string> SceneBuilt;

    public static void Build(string name)
    {
        // Clearing first drops the old scene's objects from every frame and lookup; the statics in
        // Input, Application and Time are not reset.
        PlayerLoop.Clear();
        scene = name;
        // Any name starting with level_ builds the same layout; the number after it is not read
        // here.
        if (name == "main_menu") Menu();
        else if (name.StartsWith("level_")) Level();
        else if (name == "loading" || name == "HOME") new GameObject("Loader").AddComponent<LoadLevel>();
        else throw new ArgumentException("no scene " + name);
        SceneBuilt?.Invoke(name);
    }

    // Runs frames, then goes on while a scene is asked for, until it has had its first frame.
    public static void Step(int frames = 1)
    {
        // If a script calls Application.LoadLevel during the last of three frames, a fourth frame
        // builds the new scene and runs its first frame; a scene that asks for another at once
        // keeps the loop going.
        Frames(frames);
        while (Application.levelRequested != null) Frames(1);
    }

    // A scene asked for with Application.LoadLevel is built before the next frame.
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // The request is cleared before building, else each later frame would rebuild the same
            // scene and Step would never stop. A request made during a frame waits for the next
            // iteration.
            if (Application.levelRequested != null)
            {
                string next = Application.levelRequested;
                Application.levelRequested = null;
                Build(next);
            }
            PlayerLoop.Frame();
        }
    }

    /// <summary>
    /// Unlike GameObject.Find this also finds inactive objects, and it throws ArgumentException,
    /// which Program prints. With repeated names the earliest made wins, so "Stars" gives Level1's.
    /// </summary>
    public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object " + name);

    public static Vector2 Centre(string name)
    {
        // As built, Level1 at (0.25, 0.6) with a 64x64 inset gives x = 0.25*480-32 = 88 and y =
        // 0.6*320-32 = 160, so the centre is (120, 192).
        Rect r = Find(name).guiTexture.GetScreenRect();
        return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
    }

    /// <summary>
    /// The button stays down for the given frames, so GetMouseButtonDown is true on only the first;
    /// the release frame runs through Step.
    /// </summary>
    public static void Hold(string name, int frames)
    {
        Input.mousePosition = Centre(name);
        Input.mouseHeld[0] = true;
        Frames(frames);
        Input.mouseHeld[0] = false;
        Step();
    }

    public static void Tap(string name) => Hold(name, 1);

    public static void Touch(string name)
    {
        Vector2 at = Centre(name);
        // Reports Android only while the touch lasts, then the default platform again.
        Application.platform = RuntimePlatform.Android;
        Input.touches = new[] { new Touch { position = at, phase = TouchPhase.Began } };
        Frames(1);
        // The Began touch became Stationary at the frame's end; replacing it gives one Ended
        // frame, after which EndFrame drops it and touches is empty.
        Input.touches = new[] { new Touch { position = at, phase = TouchPhase.Ended } };
        Step();
        Application.platform = RuntimePlatform.WindowsPlayer;
    }

    public static void Key(KeyCode key, int frames)
    {
        Input.keysHeld.Add(key);
        Step(frames);
        Input.keysHeld.Remove(key);
    }

    public static void Tilt(float x, int frames)
    {
        Input.acceleration = new Vector3(x, 0, 0);
        Step(frames);
        Input.acceleration = new Vector3(0, 0, 0);
    }

    // What the physics would send: the coupling's trigger with the trailer's, and the trailer's collisions.
    public static void HitchZone(bool inside)
    {
        // One OnTriggerStay is sent, not one each frame as physics would; outside a level scene
        // Find throws, and the command prints "no object EngancheCamion".
        Find("EngancheCamion").SendMessage(inside ? "OnTriggerStay" : "OnTriggerExit", Find("EngancheAcoplado").collider);
        Step();
    }

    public static void Crash(string name)
    {
        // The Collision carries only the other object's collider; an object without one gives a
        // null collider.
        Find("Acoplado").SendMessage("OnCollisionEnter", new Collision { collider = Find(name).collider });
        Step();
    }

    public static void Wheels(float rpm, float slip)
    {
        // The list is taken before the frame; Where(w => w) drops objects without a WheelCollider
        // through Object's bool conversion. The trailer's wheel is included.
        foreach (WheelCollider w in PlayerLoop.objects.Select(g => g.GetComponent<WheelCollider>()).Where(w => w).ToList())
        {
            w.rpm = rpm;
            // The hit point is straight below the wheel at height 0: a wheel at (1, 0.7, -1.5)
            // touches (1, 0, -1.5).
            w.groundHit = new WheelHit { point = w.transform.position - new Vector3(0, w.transform.position.y), sidewaysSlip = slip };
        }
        Step();
    }

    /// <summary>
    /// Positions are world coordinates and don't follow the parent; the parent only links the
    /// hierarchy used by activeInHierarchy and by Program's names.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.parent = parent?.transform;
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    // A GUI texture centred at (x, y), a fraction of the screen, laid out for 480x320 and fitted by ResizeGUI.
    static GameObject Gui(string name, float x, float y, float width, float height, GameObject parent = null)
    {
        // The inset centres the texture on its position: 64x32 gives (-32, -16, 64, 32), so the
        // pixel rect spans 32 either side of x and 16 of y.
        GameObject g = Obj(name, parent, x, y);
        g.AddComponent<GUITexture>().pixelInset = new Rect(-width / 2, -height / 2, width, height);
        g.AddComponent<ResizeGUI>();
        return g;
    }

    static Texture2D Art(string name) => (Texture2D)Resources.Load(name);

    static void Menu()
    {
        Obj("GameManager", tag: "GameManager").AddComponent<GameManager>();
        Gui("Background", 0.5f, 0.5f, 480, 320);
        for (int n = 1; n <= 3; n++)
        {
            // For n = 2, Level2 is centred at (0.5, 0.6) and loads level 2, and its Stars child
            // sits below it at (0.5, 0.45).
            GameObject button = Gui("Level" + n, 0.25f * n, 0.6f, 64, 64);
            button.AddComponent<LoadLevelButton>().levelToLoad = n;
            Gui("Stars", 0.25f * n, 0.45f, 64, 16, button);
        }
        Gui("Rate", 0.1f, 0.1f, 64, 32).AddComponent<RateBT>();
        Gui("MoreGames", 0.9f, 0.1f, 64, 32).AddComponent<opendorrara>();
        GameObject camera = Obj("MenuCamera", y: 6, z: -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<Orbit>();
        camera.transform.eulerAngles = new Vector3(0, 280, 0);
        ScreenCamSwitcher switcher = Obj("CamSwitcher").AddComponent<ScreenCamSwitcher>();
        switcher.cam = camera.camera;
        switcher.camPos = new float[] { 0, 15, 30 };
        // Bts must be set before Pan runs, since Pan parents each button to it.
        switcher.Bts = Obj("Botones");
        switcher.leftbt = Pan("Left", "left", 0.05f, switcher);
        switcher.rightbt = Pan("Right", "right", 0.95f, switcher);
    }

    static GameObject Pan(string name, string direction, float x, ScreenCamSwitcher switcher)
    {
        GameObject button = Gui(name, x, 0.3f, 32, 32, switcher.Bts);
        BtCamPan pan = button.AddComponent<BtCamPan>();
        pan.direction = direction;
        pan.camScript = switcher;
        return button;
    }

    static void Level()
    {
        LevelManager manager = Obj("LevelManager", tag: "LevelManager").AddComponent<LevelManager>();
        GameObject volante = Obj("Volante");
        // The chained assignments hand the same components to the manager and to each other, so
        // the wheel and its rotating GUI reference one another.
        SteeringWheel wheel = manager.steeringWheelScript = volante.AddComponent<SteeringWheel>();
        RotableGui rotable = wheel.rotableGUIScript = volante.AddComponent<RotableGui>();
        rotable.steeringWheelScript = wheel;
        rotable.ScreenpointToAlign = AlignmentScreenpoint.BottomLeft;
        rotable.texture = Art("Volante");
        manager.panelControles = Obj("Controles");
        Gui("Wheel", 0.4f, 0.9f, 64, 32, manager.panelControles).AddComponent<BtWheel>();
        Gui("Gyro", 0.6f, 0.9f, 64, 32, manager.panelControles).AddComponent<BtGyro>();
        manager.panelGameOver = Obj("GameOver");
        manager.textoGameOver = Obj("Mensaje", manager.panelGameOver, 0.5f, 0.5f).AddComponent<GUIText>();
        Gui("BtHome", 0.7f, 0.75f, 64, 32, manager.panelGameOver).AddComponent<BtHome>();
        // Hidden after its children are made, so they stay inactive through activeInHierarchy and
        // get no frames until the panel is shown.
        manager.panelGameOver.SetActive(false);

        CamionManejo truck = Obj("Camion", y: 1).AddComponent<CamionManejo>();
        truck.pedalAcelerador = Gui("Acelerador", 0.92f, 0.2f, 48, 96).AddComponent<PedalAcelerador>();
        truck.pedalFreno = Gui("Freno", 0.8f, 0.2f, 48, 96).AddComponent<PedalFreno>();
        PalancaCambios lever = truck.palancaCambios = Gui("Palanca", 0.66f, 0.2f, 48, 96).AddComponent<PalancaCambios>();
        lever.gTexture = lever.guiTexture;
        lever.texturaForward = Art("PalancaForward");
        lever.texturaReverse = Art("PalancaReverse");
        lever.boiteaVistesseSon = lever.gameObject.AddComponent<AudioSource>();
        truck.steeringWheel = wheel;
        // The Rigidbody must exist before the hitch reads it with GetComponent below.
        truck.gameObject.AddComponent<Rigidbody>();
        GameObject skid = Obj("Skid");
        truck.ruedas = new WheelCollider[4];
        for (int i = 0; i < 4; i++)
        {
            // x is -1 for even i and 1 for odd, z is 1.5 for i < 2 and -1.5 after: wheel 0 sits at
            // (-1, 0.7, 1.5), wheel 3 at (1, 0.7, -1.5).
            truck.ruedas[i] = Obj("Rueda" + i, truck.gameObject, i % 2 == 0 ? -1 : 1, 0.7f, i < 2 ? 1.5f : -1.5f).AddComponent<WheelCollider>();
            WheelAlignment visible = Obj("Rueda" + i + "Visual", truck.gameObject).AddComponent<WheelAlignment>();
            visible.CorrespondingCollider = truck.ruedas[i];
            visible.SlipPrefab = skid;
        }
        truck.ruedasDelanteras = new[] { truck.ruedas[0], truck.ruedas[1] };

        GameObject coupling = Obj("EngancheCamion", truck.gameObject, z: -2.5f, tag: "EngancheCamion");
        coupling.AddComponent<Collider>();
        EngancheCamion hitch = coupling.AddComponent<EngancheCamion>();
        hitch.engancheCamion = truck.gameObject.GetComponent<Rigidbody>();
        hitch.texturaEnganchar = Art("Enganchar");
        hitch.texturatDesenganchar = Art("Desenganchar");
        hitch.guiEnganche = Gui("Enganche", 0.9f, 0.75f, 64, 32).guiTexture;
        hitch.guiEnganche.enabled = false;
        BotonEngancharDesenganchar hitchButton = hitch.guiEnganche.gameObject.AddComponent<BotonEngancharDesenganchar>();
        hitchButton.truckScript = truck;
        hitchButton.engancheAcopladoScript = hitch;

        GameObject trailer = Obj("Acoplado", y: 1, z: -8);
        trailer.AddComponent<Collider>();
        trailer.AddComponent<Rigidbody>();
        trailer.AddComponent<AudioSource>();
        trailer.AddComponent<Trailer>().CrashSound = new AudioClip { name = "Crash" };
        // One joint, made on the trailer, is shared by the hitch and the trailer wheel's
        // alignment.
        hitch.cfgJoint = trailer.AddComponent<ConfigurableJoint>();
        Obj("EngancheAcoplado", trailer, z: -3, tag: "EngancheAcoplado").AddComponent<Collider>();
        WheelAlignment trailerWheel = Obj("RuedaAcopladoVisual", trailer).AddComponent<WheelAlignment>();
        trailerWheel.acoplado = true;
        trailerWheel.cfgJoint = hitch.cfgJoint;
        trailerWheel.engancheAcoplado = hitch;
        trailerWheel.CorrespondingCollider = Obj("RuedaAcoplado", trailer, 0, 0.7f, -10).AddComponent<WheelCollider>();
        trailerWheel.CorrespondingColliderRotation = truck.ruedas[2];
        trailerWheel.SlipPrefab = skid;

        CameraControl cameras = Gui("Camaras", 0.9f, 0.9f, 32, 32).AddComponent<CameraControl>();
        cameras.cameraTarget = truck.transform;
        GameObject[] camera = Enumerable.Range(1, 4).Select(n => Obj("Camara" + n)).ToArray();
        foreach (GameObject c in camera) c.AddComponent<Camera>();
        (cameras.camera1, cameras.camera2, cameras.camera3, cameras.camera4) = (camera[0], camera[1], camera[2], camera[3]);
        // Only the first camera follows the truck, and the hitch button gets that same
        // SmoothFollow.
        hitchButton.smoothFollow = camera[0].AddComponent<SmoothFollow>();
        hitchButton.smoothFollow.target = truck.transform;

        Obj("Flecha", y: 3).AddComponent<lookatParking>();
        Obj("ZoneParking", x: 20, z: 30);
        Obj("Ground").AddComponent<Collider>();
        Obj("Muro", x: 5, z: -8).AddComponent<Collider>();

        GameObject pause = Obj("Pausa");
        ClosePause close = Gui("ClosePause", 0.6f, 0.6f, 48, 32, pause).AddComponent<ClosePause>();
        close.pausePanel = pause;
        close.ClickSound = close.gameObject.AddComponent<AudioSource>();
        Gui("UnPauseGame", 0.75f, 0.6f, 48, 32, pause).AddComponent<UnPauseGame>().PausePanel = pause;
        BackHome home = Gui("BackHome", 0.9f, 0.6f, 48, 32, pause).AddComponent<BackHome>();
        home.SceneToLoad = "main_menu";
        home.ClickSound = home.gameObject.AddComponent<AudioSource>();
        pause.SetActive(false);
    }
}
