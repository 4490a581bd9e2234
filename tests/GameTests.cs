// The jobs of the game, played through the scenes that the example registers, with keys and touches
// fed as the example feeds them. The game keeps its state in statics, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>Starts the game at a scene with the statics and the table of a first start.</summary>
    static void Start(string scene, bool ios = false)
    {
        // These are the values of a fresh start. Host.Load leaves these statics alone, so without
        // this a test that ended with hp 0 or a high wave would carry that into the next test.
        Control.hp = 5;
        Rotate.health = 10;
        GameMaster.score = 0;
        GameMaster.Wave = 0;
        GameMaster.CurScale = " ";
        GameMaster.spawn = true;
        GameMaster.ShowB = false;
        Highscore.showHS = false;
        Shoot.weapon = 0;
        // With no file the table is empty: Play clears the cached PlayerPrefs, which then read
        // this file from the working folder at first use, so GetInt gives 0 and GetString gives an
        // empty string.
        File.Delete("PlayerPrefs.txt");
        // Registering again replaces each builder in Host's dictionary, so Main's GameMaster gets
        // this test's ios flag.
        Scenes.Register(ios);
        Host.Play(scene);
    }

    static void Run(params string[] commands)
    {
        foreach (var command in commands)
            Program.Run(command);
    }

    /// <summary>
    /// Finds the most recently made active object with this name, so a copy made by Instantiate
    /// wins over an older one, and the result is null when there is none.
    /// </summary>
    static GameObject Find(string name) => Host.objects.LastOrDefault(o => o.active && o.name == name);
    /// <summary>
    /// Throws if the object is missing or has no TextMesh.
    /// </summary>
    static string Text(string name) => Find(name).GetComponent<TextMesh>().text;
    /// <summary>
    /// An object is gone once a frame's end has removed it after Destroy, or once a scene load has
    /// cleared the list.
    /// </summary>
    static bool Gone(GameObject gameObject) => !Host.objects.Contains(gameObject);

    /// <summary>Runs frames until the spawner sends a new note, and the frame of its Start.</summary>
    static GameObject NextNote()
    {
        // A copy made during a frame's Update gets its Start only at the beginning of the next
        // frame, so the function waits one more frame before returning the new note. The cap of
        // 1000 frames is 20 s.
        var before = Host.objects.ToList();
        for (int frame = 0; frame < 1000; frame++)
        {
            Run("wait 0.02");
            var note = Host.objects.FirstOrDefault(o => o.GetComponent<Fly>() != null && !before.Contains(o));
            if (note != null)
            {
                Run("wait 0.02");
                return note;
            }
        }
        throw new Exception("no note came");
    }

    static void Until(Func<bool> done, double seconds)
    {
        // Runs up to seconds / 0.02 frames and stops early once done is true, so 5 s allows at
        // most 250 frames; then it asserts done.
        for (int frame = 0; frame < seconds / Host.step && !done(); frame++)
            Run("wait 0.02");
        Assert.True(done());
    }

    static void StartWaveOne()
    {
        // By 7.5 s the wave prompt has shown its wave and its scale, so the Return press starts
        // wave one for the tests that use this.
        Start("Main");
        Run("wait 7.5", "press return");
    }

    [Fact]
    public void Intro_loads_the_title_after_15_seconds()
    {
        Start("Intro");
        // 14.9 s is 745 frames and leaves the game in Intro. The next 0.2 s (10 frames) passes the
        // 15 s mark, and the level asked for loads at the end of that frame.
        Run("wait 14.9");
        Assert.Equal("Intro", Host.scene);
        Run("wait 0.2");
        Assert.Equal("Title", Host.scene);
    }

    [Fact]
    public void Title_planet_spins_explodes_and_swallows_notes_and_space_starts_main()
    {
        Start("Title");
        var planet = Find("Planet");
        var rotation = planet.transform.rotation;
        Run("wait 6.1");
        Assert.NotEqual(rotation, planet.transform.rotation);
        Assert.NotNull(Find("Explosion"));

        var note = NextNote();
        Assert.Equal(161, GameMaster.Wave);
        float z = 0;
        // Keeps the note's last z while it still exists. Any z below -10 is well past the spawner
        // at z 60, and the planet's box on this axis begins at z -18.5.
        Until(() => { if (!Gone(note)) z = note.transform.position.z; return Gone(note); }, 9);
        Assert.True(z < -10, "the note reached the planet");

        Run("press space");
        Assert.Equal("Main", Host.scene);
        Assert.Equal(0, GameMaster.Wave);
    }

    [Fact]
    public void Ship_moves_along_x_within_its_bounds_by_keys_and_left_touches()
    {
        Start("Main");
        Run("wait 0.02");
        // The camera was built at y 10, so this checks where it stands after the first frame.
        Assert.Equal(14, Camera.main.transform.position.y);
        var ship = Find("Ship").transform;
        Run("press s 10");
        // Ten held frames of s take x from 10 to 15, and four of w take it back to 13. The
        // 100-frame presses stop at 23 and -3, the bounds.
        Assert.Equal(15, ship.position.x);
        Run("press w 4");
        Assert.Equal(13, ship.position.x);
        Run("press down 100");
        Assert.Equal(23, ship.position.x);
        Run("press up 100");
        Assert.Equal(-3, ship.position.x);
        Run("touch 100 100 6");
        // A touch on the left (x 100) moves the ship as the keys do: from -3 to 0.5.
        Assert.Equal(0.5f, ship.position.x);
        Run("touch 100 500 2", "touch 500 100 2");
        Assert.Equal(-1, ship.position.x);
    }

    [Fact]
    public void Space_or_a_right_touch_fires_the_weapon_chosen_with_left_ctrl_while_the_planet_lives()
    {
        Start("Main");
        Run("press space");
        var shot = Find("Lazer");
        Assert.Equal("Lazer", shot.tag);
        float z = shot.transform.position.z;
        Run("wait 1");
        // After 50 frames the shot is more than 20 units further along z, and 4.1 s later it has
        // been destroyed.
        Assert.True(shot.transform.position.z > z + 20);
        Run("wait 4.1");
        Assert.True(Gone(shot));

        Run("press leftctrl", "press space");
        // After left ctrl the marker is dark blue and the shots are tractor beams. The touch at x
        // 900 (right side) fires a second beam and no Lazer.
        Assert.Equal(new Color(0, 0, 0.3f), Find("Weapon marker").GetComponent<Renderer>().material.color);
        Assert.Equal("Tractor", Find("Tractor beam").tag);
        Run("touch 900 300");
        Assert.Equal(2, Host.objects.Count(o => o.name == "Tractor beam"));
        Assert.Null(Find("Lazer"));
        Run("press leftctrl", "touch 900 300");
        Assert.Equal(new Color(0.3f, 0, 0), Find("Weapon marker").GetComponent<Renderer>().material.color);
        Assert.Single(Host.objects, o => o.name == "Lazer");
        // With the planet's health at 0, neither a right touch nor space adds a second Lazer.
        Rotate.health = 0;
        Run("touch 900 300", "press space");
        Assert.Single(Host.objects, o => o.name == "Lazer");
    }

    [Fact]
    public void Wave_prompt_shows_wave_and_scale_and_return_starts_a_wave_up_to_its_cap()
    {
        Start("Title");
        // Space in the title loads Main at the end of that frame; 1.1 s later wave 1 has been set.
        // Its prompt shows the wave number by 4.1 s and the scale by 7.1 s.
        Run("press space", "wait 1.1");
        Assert.False(GameMaster.isIOS);
        Assert.Null(Find("Wave button"));
        Assert.Equal(1, GameMaster.Wave);
        Run("wait 3");
        Assert.Equal("Wave 1", Text("Wave prompt"));
        Run("wait 3");
        Assert.Equal(GameMaster.scales[(int)GameMaster.scale], GameMaster.CurScale);
        Assert.Equal(GameMaster.CurScale, Text("Wave prompt"));

        Control.hp = 2;
        Run("press return");
        Assert.Null(Find("Wave prompt"));
        Assert.Equal(5, Control.hp);
        var notes = new HashSet<GameObject>();
        // Collects every note seen until the prompt comes back, which must happen within 15 s;
        // wave one sends ten notes.
        Until(() => { notes.UnionWith(Host.objects.Where(o => o.GetComponent<Fly>() != null)); return Find("Wave prompt") != null; }, 15);
        Assert.Equal(10, notes.Count);
        Run("wait 0.02");
        Assert.False(GameMaster.spawn);
        Assert.Equal(2, GameMaster.Wave);
        Assert.Equal(GameMaster.scales[(int)GameMaster.scale], GameMaster.CurScale);
    }

    [Fact]
    public void Notes_fly_to_the_planet_and_are_judged_there_by_the_scale()
    {
        StartWaveOne();
        var note = NextNote();
        Assert.Contains(note.tag, GameMaster.allNotes);
        float z = note.transform.position.z;
        var astray = NextNote();
        double started = Host.time;
        // Moving this note far off in x keeps it from ever meeting the planet, so it is removed
        // only by time, between 9.9 and 10.1 s after it came.
        astray.transform.position = new Vector3(1000, 0, 60);
        Assert.True(note.transform.position.z < z);
        // A note whose tag matches the current scale scores 1 when it reaches the planet and
        // leaves the planet's health at 10.
        GameMaster.CurScale = note.tag;
        Until(() => Gone(note), 5);
        Assert.Equal(1, GameMaster.score);
        Assert.Equal(10, Rotate.health);

        GameMaster.CurScale = " ";
        note = NextNote();
        var camera = Camera.main.transform;
        float health = 0;
        Vector3 rest = camera.position;
        // Keeps the health and camera position of the last frame before the note went. The hit
        // takes one health point and moves the camera, and after 0.5 s (25 frames, more than
        // CameraShake's 10) the camera is back at rest.
        Until(() => { if (!Gone(note)) (health, rest) = (Rotate.health, camera.position); return Gone(note); }, 5);
        Assert.Equal(health - 1, Rotate.health);
        Assert.NotEqual(rest, camera.position);
        var wrong = Find("Wrong");
        var reminder = Find("Reminder");
        Run("wait 0.5");
        Assert.Equal(rest, camera.position);

        Run($"wait {started + 9.9 - Host.time}");
        Assert.False(Gone(astray));
        Run("wait 0.2");
        Assert.True(Gone(astray));
        Run("wait 1.5");
        Assert.True(Gone(wrong) && Gone(reminder));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void A_shot_note_in_the_scale_costs_the_ship_and_one_outside_it_scores(bool inScale)
    {
        StartWaveOne();
        var note = NextNote();
        GameMaster.CurScale = inScale ? note.tag : " ";
        // The number of presses that lines the ship up with the note, at 0.5 per press: a note at
        // x 13 with the ship at 10 needs 6 presses of s. A negative count means w.
        int steps = (int)Math.Round((note.transform.position.x - Find("Ship").transform.position.x) / 0.5);
        Run(steps > 0 ? $"press s {steps}" : $"press w {-steps}", "press space");
        Until(() => Gone(note), 2);
        Assert.Null(Find("Lazer"));
        // Shooting a note that is in the scale costs one hp, scores nothing and shows Wrong. A
        // note outside the scale scores 1.
        Assert.Equal(inScale ? 4 : 5, Control.hp);
        Assert.Equal(inScale ? 0 : 1, GameMaster.score);
        Assert.Equal(inScale, Find("Wrong") != null);
    }

    [Fact]
    public void Health_bars_follow_the_planet_and_the_ship()
    {
        Start("Main");
        Run("wait 0.02");
        // Each asserted bar is 2n − 1 long: 19 for health 10, 9 for hp 5, 1 for health 1, and 5
        // for hp 3.
        Assert.Equal("|||||||||||||||||||", Text("Planet health"));
        Assert.Equal("|||||||||", Text("Ship health"));
        Rotate.health = 1;
        Control.hp = 3;
        Run("wait 0.02");
        Assert.Equal("|", Text("Planet health"));
        Assert.Equal(new Color(1, 0, 0), Find("Planet health").GetComponent<TextMesh>().color);
        Assert.Equal("|||||", Text("Ship health"));
        Assert.Equal(new Color(1, 1, 0), Find("Ship health").GetComponent<TextMesh>().color);
    }

    [Fact]
    public void Losing_the_ship_or_the_planet_ends_in_game_over()
    {
        Start("Main");
        Run("wait 0.02");
        Control.hp = 0;
        Run("wait 0.02");
        Assert.Null(Find("Ship"));
        Assert.NotNull(Find("Ship explosion"));
        Assert.NotNull(Find("Game over"));
        Assert.False(GameMaster.spawn);
        Assert.False(Find("Planet").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("Tractor", Find("Planet").tag);

        Start("Main");
        Run("wait 0.02");
        var rest = Camera.main.transform.position;
        Rotate.health = 0;
        // Two seconds after the planet's health reaches 0 there is a small explosion and the
        // camera is shaking, but no game over yet. By 4.1 s the planet is gone and the game-over
        // text is up.
        Run("wait 2");
        Assert.NotNull(Find("Small explosion"));
        Assert.NotEqual(rest, Camera.main.transform.position);
        Assert.Null(Find("Game over"));
        Run("wait 2.1");
        Assert.Null(Find("Planet"));
        Assert.NotNull(Find("Planet explosion"));
        Assert.NotNull(Find("Game over"));
        Assert.False(GameMaster.spawn);
    }

    [Fact]
    public void Game_over_enters_the_name_in_the_table_and_return_restarts()
    {
        Start("Main");
        Run("wait 0.02");
        Assert.Equal("High Score:  0", Text("High score"));
        GameMaster.score = 12;
        Rotate.health = 4;
        Control.hp = 0;
        // 0.04 s is two frames: one in which the ship goes and one in which the game over takes
        // hold.
        Run("wait 0.04");
        // On a score that enters the table, the name field comes on screen from x -50 to x 10.
        Assert.Equal(10, Find("Name field").transform.position.x);
        Run("type Ann", "press return", "wait 0.02");
        // The table row for Ann keeps a colon after the name, while the empty row below it prints
        // a score of 0 with no name.
        Assert.StartsWith("High Scores\n1: Ann: 12\n2:  0", Text("High score"));
        var music = Find("Game over").GetComponent<AudioSource>();
        Assert.Equal("best", music.clip.name);
        Run("wait 6");
        Assert.Equal("game over (looped)", music.clip.name);
        Assert.True(music.isPlaying);

        Run("press return");
        Assert.Null(Find("Game over"));
        // Return restarts with the statics of a fresh game and hides the table, and the
        // single-line best score now shows Ann's 12.
        Assert.Equal((0, 1, 5, 10, false), (GameMaster.score, GameMaster.Wave, Control.hp, Rotate.health, Highscore.showHS));
        Assert.Equal("High Score: Ann 12", Text("High score"));
    }

    [Fact]
    public void A_score_pushes_down_the_entries_it_reaches_and_ties_below_the_first()
    {
        Start("Main");
        // The table is written after Start but before any frame has run.
        File.WriteAllLines("PlayerPrefs.txt", new[] { "S1=50", "P1=Ann", "S2=40", "P2=Bob", "S3=30", "P3=Cy" });
        GameMaster.score = 50;
        Control.hp = 0;
        Run("wait 0.04", "type Dee", "press return", "wait 0.02");
        // A score equal to the first entry goes below it, and every lower entry moves down one
        // place.
        Assert.StartsWith("High Scores\n1: Ann: 50\n2: Dee 50\n3: Bob 40\n4: Cy 30\n5:  0", Text("High score"));
    }

    [Fact]
    public void A_score_below_the_table_gets_no_name_field_and_return_restarts_at_once()
    {
        Start("Main");
        // Eight entries, scoring 80 down to 10, all above the score of 5.
        File.WriteAllLines("PlayerPrefs.txt", Enumerable.Range(1, 8).Select(i => $"S{i}={90 - 10 * i}"));
        GameMaster.score = 5;
        Control.hp = 0;
        Run("wait 0.04");
        Assert.Null(Find("Name field"));
        Run("press return");
        Assert.Null(Find("Game over"));
        Assert.NotNull(Find("Ship"));
    }

    [Fact]
    public void On_iOS_the_buttons_show_a_bottom_touch_starts_the_wave_and_taps_enter_the_score_and_restart()
    {
        // Standard error is captured to check that the first 7.6 s on iOS produce no reported
        // script exception and no SendMessage without a receiver.
        var (stderr, errors) = (Console.Error, new StringWriter());
        Console.SetError(errors);
        Start("Main", ios: true);
        Run("wait 0.1");
        Assert.Equal(0.1f, Find("Move button").GetComponent<UnityEngine.UI.Graphic>().color.a);
        Assert.Equal(0f, Find("Wave button").GetComponent<UnityEngine.UI.Graphic>().color.a);
        Run("wait 7.5");
        Console.SetError(stderr);
        Assert.Equal("", errors.ToString());
        Assert.Equal(0.4f, Find("Move button").GetComponent<UnityEngine.UI.Graphic>().color.a);
        Assert.Equal(1f, Find("Wave button").GetComponent<UnityEngine.UI.Graphic>().color.a);
        // A touch near the bottom (y 100) starts the wave as Return does.
        Run("touch 512 100");
        Assert.True(GameMaster.spawn);
        Assert.Null(Find("Wave prompt"));

        GameMaster.score = 3;
        Control.hp = 0;
        Run("wait 0.04");
        Assert.Equal("Game Over, TAP to Restart", Text("Game over"));
        Run("touch 500 400", "wait 0.02");
        // The tap enters the score with an empty name; a second tap restarts the game.
        Assert.StartsWith("High Scores\n1: : 3", Text("High score"));
        Run("touch 500 400");
        Assert.Null(Find("Game over"));
        Assert.Equal((0, 1, 5), (GameMaster.score, GameMaster.Wave, Control.hp));
    }
}
