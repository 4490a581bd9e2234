// The host's part: registers the scenes Intro, Title and Main, built in code from the scripts of src/
// and plain prefabs (no art), starts at Intro and plays the game from commands typed one a line,
// printing the screen after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each builder runs at every load of its scene, after Host has emptied the object list, so a
    /// reload makes fresh objects, and Host calls Awake on all of them once the builder returns.
    /// The ios flag reaches only Main's GameMaster.
    /// </summary>
    public static void Register(bool ios)
    {
        // Intro is one object that holds only the Intro script.
        Host.Register("Intro", () => new GameObject("Intro").AddComponent<Intro>());
        Host.Register("Title", () =>
        {
            // The spawner before the planet, so that space's reset of the wave comes after the
            // spawner's in the same step.
            Notes(new GameObject("Spawner").AddComponent<SpawnEnemy>()).Title = true;
            // The box is 60 by 40 by 20 around z -30. A 3-unit note on the same x and y starts to
            // overlap it once |z + 30| · 2 < 20 + 3, that is, once z falls below -18.5.
            var planet = Body(new GameObject("Planet"), new Vector3(10, 0, -30), new Vector3(60, 40, 20));
            planet.AddComponent<TitlePlanet>().explosion = Effect("Explosion");
            // Starts with empty text, so until a script writes to it the screen shows an empty
            // quoted string at this position.
            Text(new GameObject("High score"), "", new Vector3(-22, -50, 0)).AddComponent<Highscore>();
        });
        Host.Register("Main", () =>
        {
            // Only this scene gets the ios flag from the command line.
            new GameObject("GameMaster").AddComponent<GameMaster>().IOSon = ios;
            // The tag is what Camera.main looks for, so scripts that ask for the main camera find
            // this object.
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.transform.position = new Vector3(10, 10, -60);
            camera.AddComponent<Camera>();
            camera.AddComponent<CameraShake>();

            // Objects from Host.Prefab stay out of Host.objects, so they get no frames and no
            // screen line until Instantiate copies them. Control and Rotate both hold this same
            // game-over prefab.
            var lose = Text(Host.Prefab("Game over"), "Game Over, Return to Restart", new Vector3(0, 0, 0));
            lose.AddComponent<AudioSource>();
            var gameOver = lose.AddComponent<GameOver>();
            // These clips carry only a name, which is what the screen prints under "playing:".
            gameOver.looped = new AudioClip { name = "game over (looped)" };
            gameOver.best = new AudioClip { name = "best" };

            var ship = new GameObject("Ship");
            ship.transform.position = new Vector3(10, -1, 0);
            // The Renderer adds the colour to the ship's screen line and gets the ship an
            // OnBecameVisible call in its first frame.
            ship.AddComponent<Renderer>();
            var control = ship.AddComponent<Control>();
            control.Speed = 50;
            control.boom = Effect("Ship explosion");
            control.Lose = lose;
            var shoot = ship.AddComponent<Shoot>();
            // The shot kinds differ by tag, Lazer or Tractor, as well as by name.
            shoot.projectile = Shot("Lazer", "Lazer");
            shoot.tractorbeam = Shot("Tractor beam", "Tractor");
            var marker = new GameObject("Weapon marker");
            marker.transform.position = new Vector3(-8, -8, 0);
            marker.AddComponent<Renderer>();
            marker.AddComponent<SwitchWeapon>();

            var planet = Body(new GameObject("Planet") { tag = "Earth" }, new Vector3(10, 0, -30), new Vector3(60, 40, 20));
            var music = planet.AddComponent<AudioSource>();
            music.clip = new AudioClip { name = "planet music" };
            // Play is called while the scene is being built, so the music already shows as playing
            // on the first screen printed after the load.
            music.Play();
            var rotate = planet.AddComponent<Rotate>();
            rotate.speedLeft = 50;
            rotate.explosion = Effect("Planet explosion");
            rotate.smallBoom = Effect("Small explosion");
            rotate.Lose = lose;

            // The spawner stands at z 60 and the planet at z -30, so the notes cross 90 units to
            // reach it.
            var spawner = Notes(new GameObject("Spawner").AddComponent<SpawnEnemy>());
            spawner.SpawnFrequency = 70;
            // The prompt is a prefab like the game-over text, so it only appears as a copy.
            spawner.WaveChange = Text(Host.Prefab("Wave prompt"), "", new Vector3(0, 0, 0));
            spawner.WaveChange.AddComponent<WaveChange>();

            Text(new GameObject("Planet health"), "", new Vector3(-10, 12, 0)).AddComponent<PlanetHealth>();
            Text(new GameObject("Ship health"), "", new Vector3(-10, 10, 0)).AddComponent<TurretHealth>();
            Text(new GameObject("High score"), "", new Vector3(-22, -50, 0)).AddComponent<Highscore>();
            var field = new GameObject("Name field");
            field.transform.position = new Vector3(-50, -5, 0);
            // Run's "type" command writes into every active InputField, and this field is the only
            // one in the scenes.
            field.AddComponent<InputField>();
            field.AddComponent<SendName>();
            foreach (var name in new[] { "Move button", "Fire button", "Wave button" })
            {
                var button = new GameObject(name);
                button.AddComponent<Graphic>();
                // specialCase is true only for the button named "Wave button".
                button.AddComponent<Button>().specialCase = name == "Wave button";
            }
        });
    }

    /// <summary>The spawner at the far end, with the six notes.</summary>
    static SpawnEnemy Notes(SpawnEnemy spawner)
    {
        spawner.transform.position = new Vector3(10, 0, 60);
        // The second argument becomes Fly.flySpeed: 1250 for the standard and trick notes, 1500
        // for elite and ace, and 2000 for quick and master.
        spawner.EnemyStandard = Note("Standard note", 1250);
        spawner.EnemyQuick = Note("Quick note", 2000);
        spawner.EnemyTrick = Note("Trick note", 1250);
        spawner.EnemyTrick.AddComponent<Tricks>().trickspeed = 20;
        spawner.EnemyElite = Note("Elite note", 1500);
        var elite = spawner.EnemyElite.AddComponent<Tricks>();
        elite.trickspeed = 20;
        elite.superTricky = true;
        spawner.EnemyAce = Note("Ace note", 1500);
        spawner.EnemyAce.AddComponent<Spin>().Speed = 90;
        spawner.EnemyMaster = Note("Master note", 2000);
        spawner.EnemyMaster.AddComponent<Spin>().Speed = 180;
        var master = spawner.EnemyMaster.AddComponent<Tricks>();
        master.trickspeed = 30;
        master.superTricky = true;
        master.roll = true;
        return spawner;
    }

    static GameObject Note(string name, float speed)
    {
        // Each call builds new prefabs, so every note kind has its own Explosion, Planet hit,
        // Wrong and Reminder objects and shares none of them.
        var note = Body(Host.Prefab(name), new Vector3(0, 0, 0), new Vector3(3, 3, 3));
        var fly = note.AddComponent<Fly>();
        fly.flySpeed = speed;
        fly.Explosion = Effect("Explosion");
        fly.Boom2 = Effect("Planet hit");
        fly.Wrong = Text(Host.Prefab("Wrong"), "Wrong!", new Vector3(0, 0, 0));
        var reminder = Text(Host.Prefab("Reminder"), "Shoot the notes outside the scale!", new Vector3(0, 0, 0));
        reminder.AddComponent<Fade>();
        fly.Wrong.AddComponent<Wrong>().reminder = reminder;
        return note;
    }

    static GameObject Shot(string name, string tag)
    {
        // A shot box is 1 unit on a side and starts at the origin; the position given to
        // Instantiate replaces that.
        var shot = Body(Host.Prefab(name), new Vector3(0, 0, 0), new Vector3(1, 1, 1));
        shot.tag = tag;
        shot.AddComponent<Fire>().fireSpeed = 1500;
        return shot;
    }

    /// <summary>An explosion: no art, gone after a second (a Fire that does not move).</summary>
    static GameObject Effect(string name)
    {
        var effect = Host.Prefab(name);
        effect.AddComponent<Rigidbody>();
        effect.AddComponent<Fire>().delay = 1;
        return effect;
    }

    /// <summary>
    /// size is the whole width of the box on each axis, so the box reaches half of it on each side
    /// of the position (see Collider.Overlaps).
    /// </summary>
    static GameObject Body(GameObject body, Vector3 position, Vector3 size)
    {
        body.transform.position = position;
        body.AddComponent<Rigidbody>();
        body.AddComponent<Collider>().size = size;
        return body;
    }

    static GameObject Text(GameObject holder, string text, Vector3 position)
    {
        holder.transform.position = position;
        // Screen lists an object that has a TextMesh by its text, not by its name.
        holder.AddComponent<TextMesh>().text = text;
        return holder;
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        // Only an argument exactly equal to "ios" turns the flag on.
        Scenes.Register(args.Contains("ios"));
        // Play clears the cached PlayerPrefs, the clock and the held keys before it loads Intro,
        // so no frame has run when the first screen is printed.
        Host.Play("Intro");
        Console.Write(Screen());
        string line;
        // Reads until the input ends; each line runs as one command and is followed by a fresh
        // screen.
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
            Console.Write(Screen());
        }
    }

    /// <summary>
    /// wait S | press KEY [FRAMES] | touch X Y [FRAMES] | type TEXT. A key or touch is held for its
    /// frames, then let go for one frame, in which the touch ends.
    /// </summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so a blank or all-space line has no first word and falls into
        // case null, which runs no frame.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Reads an optional frame count and defaults to 1: "press s" holds for one frame and
        // "press s 10" for ten.
        int Count(int at) => words.Length > at ? int.Parse(words[at]) : 1;
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "wait":
                // The number of frames is S / 0.02, rounded to even: "wait 7.5" runs 375 frames,
                // "wait 0.03" runs 2, and "wait 0.01" (0.5 rounds to 0) runs none.
                for (int i = 0; i < Math.Round(double.Parse(words[1]) / Host.step); i++)
                    Host.Frame(new string[0]);
                break;
            case "press":
                for (int i = 0; i < Count(2); i++)
                    Host.Frame(new[] { words[1] == "leftctrl" ? "left ctrl" : words[1] });
                // This frame with no keys held is the release: GetKeyUp fires in it, and the next
                // press counts as GetKeyDown again.
                Host.Frame(new string[0]);
                break;
            case "touch":
                var touch = new Touch { position = new Vector2(float.Parse(words[1]), float.Parse(words[2])) };
                for (int i = 0; i < Count(3); i++)
                {
                    // "touch 100 100 6" gives one Began frame, five Stationary frames and then the
                    // Ended frame: seven frames in all.
                    touch.phase = i == 0 ? TouchPhase.Began : TouchPhase.Stationary;
                    Host.Frame(new string[0], touch);
                }
                touch.phase = TouchPhase.Ended;
                Host.Frame(new string[0], touch);
                break;
            case "type":
                foreach (var field in Host.objects.Where(o => o.active).Select(o => o.GetComponent<InputField>()).Where(f => f != null))
                    field.text = line.Trim().Substring(4).Trim();
                break;
            default:
                // An unknown command only prints this usage line to standard error; it runs no
                // frame.
                Console.Error.WriteLine("commands: wait S, press KEY [FRAMES], touch X Y [FRAMES], type TEXT");
                break;
        }
    }

    /// <summary>The scene, every text, each other object with its tag and position, and the clips playing.</summary>
    public static string Screen()
    {
        var screen = $"== {Host.scene} at {Host.time:0.00} s ==\n";
        // Lists only active objects of the loaded scene, in the order they were made, so prefabs
        // never appear here.
        foreach (var o in Host.objects.Where(o => o.active))
        {
            // A text object prints its text, with line breaks shown as " / ", along with its
            // colour. A name field prints its name and text. Any other object prints its name, tag
            // and position, plus a colour if it has a Renderer and an alpha if it has a Graphic.
            if (o.GetComponent<TextMesh>() is TextMesh text)
                screen += $"  \"{text.text.Replace("\n", " / ")}\" {text.color} at {o.transform.position}\n";
            else if (o.GetComponent<InputField>() is InputField field)
                screen += $"  {o.name}: \"{field.text}\" at {o.transform.position}\n";
            else
                screen += $"  {o.name} [{o.tag}] at {o.transform.position}"
                    + (o.GetComponent<Renderer>() is Renderer renderer ? $" colour {renderer.material.color}" : "")
                    + (o.GetComponent<Graphic>() is Graphic graphic ? $" alpha {graphic.color.a}" : "") + "\n";
            // Any object whose AudioSource is playing adds a second line with the clip's name.
            if (o.GetComponent<AudioSource>() is AudioSource audio && audio.isPlaying)
                screen += $"  playing: {audio.clip.name}\n";
        }
        return screen;
    }
}
