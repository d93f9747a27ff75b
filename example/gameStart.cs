// The start: does the engine's and the scene's part. It builds scene build index 1 in code, runs the frames,
// holds the keys and sends the collisions that the commands on standard input name, and prints what is on screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class gameStart
{
    public static void Main()
    {
        load();
        string line;
        // Reads commands until standard input ends. Blank lines and lines starting with # are
        // skipped, and each command is echoed after "> " with its answer and a blank line below
        // it.
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line != "" && !line.StartsWith("#"))
            {
                Console.WriteLine("> " + line + "\n" + run(line) + "\n");
            }
        }
    }

    public static void load()
    {
        // Registers the scene builder under build index 1 before loading, since LoadScene looks
        // the builder up by that index.
        SceneManager.scenes[1] = buildScene;
        SceneManager.LoadScene(1);
    }

    static GameObject make(string name, bool active = true)
    {
        var obj = new GameObject(name);
        // Hidden objects exist at once, but GameObject.Find and the frame loop pass them by until
        // some script shows them.
        obj.SetActive(active);
        return obj;
    }

    static void buildScene()
    {
        var player = make("player");
        player.AddComponent<playerMove>();
        // Every object is made first and the references are set afterwards, so a script can be
        // given an object made after it.
        var detector = player.AddComponent<playerShapeDetector>();
        detector.anim = player.AddComponent<Animator>();
        var terrain = make("terrain");
        terrain.AddComponent<terrainMove>();
        var terrain1 = make("terrain1");
        var terrain2 = make("terrain2", false);
        // Both clouds get a start range of 5, the bound that the cloud-height test checks.
        make("cloud").AddComponent<randomClouds>().startPosRange = 5;
        make("bigCloud").AddComponent<randomClouds>().startPosRange = 5;
        var cloudFx = make("cloudFx", false);
        var gameOver = make("gameOver", false);
        var score = make("score", false);
        score.AddComponent<Text>();
        var scorePh = make("scorePh", false);
        scorePh.AddComponent<Text>();
        var btnPlayAgain = make("btnPlayAgain", false);
        btnPlayAgain.AddComponent<playAgain>();
        var pre = make("startTimer");
        var preTimer = pre.AddComponent<startTimer>();
        var main = make("gameTimer", false);
        var mainTimer = main.AddComponent<gameTimer>();
        var timer = make("timer");
        timer.AddComponent<Timer>().countdownText = timer.AddComponent<Text>();
        make("video").AddComponent<createVideo>();
        make("sample").AddComponent<sampleScript>();

        detector.cloudFx = cloudFx;
        detector.gameOver = gameOver;
        detector.movePlayer = player;
        detector.moveTerrain = terrain;
        detector.terrain1 = terrain1;
        detector.terrain2 = terrain2;
        detector.score = score;
        detector.scorePh = scorePh;
        detector.btnPlayAgain = btnPlayAgain;

        preTimer.countdownText = pre.AddComponent<Text>();
        preTimer.movePlayer = player;
        preTimer.moveTerrain = terrain;
        preTimer.curObj = pre;
        preTimer.gameTimer = main;
        preTimer.phScore = scorePh;

        mainTimer.countdownText = main.AddComponent<Text>();
        mainTimer.movePlayer = player;
        mainTimer.moveTerrain = terrain;
        mainTimer.curObj = main;
        mainTimer.gameOver = gameOver;
    }

    // Runs one command and answers with what is then on screen, or with why nothing was done.
    public static string run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The second word is the seconds to wait or the object's name. It is null for a one-word
        // command, and double.Parse then throws for wait.
        var name = words.ElementAtOrDefault(1);
        switch (words[0])
        {
            case "wait":
                // Words after the seconds are key names held for the whole wait, as in wait 1
                // Space W. A name that is not a KeyCode makes Enum.Parse throw.
                Input.held.UnionWith(words.Skip(2).Select(Enum.Parse<KeyCode>));
                // Seconds become frames at 60 a second, rounded. For example, wait 1.5 runs 90
                // frames of 1/60 s, and wait 0 runs none.
                for (var frame = Math.Round(double.Parse(name, CultureInfo.InvariantCulture) * 60); frame > 0; frame--)
                {
                    PlayerLoop.RunFrame(1 / 60f);
                }
                // Keys are let go after each wait, so the next command starts with none held.
                Input.held.Clear();
                break;
            case "hit":
            case "leave":
                var obj = GameObject.Find(name);
                // Find sees only shown objects, so a hidden one gets this message and no collision
                // is sent.
                if (obj == null)
                {
                    return "no active object is named " + name;
                }
                // Every script on the player gets the message, with a Collision that carries the
                // named object.
                GameObject.Find("player").SendMessage(words[0] == "hit" ? "OnCollisionEnter" : "OnCollisionExit", new Collision(obj));
                break;
            case "click":
                var button = GameObject.Find("btnPlayAgain");
                if (button == null)
                {
                    return "nothing to click: the play-again button is hidden";
                }
                // A click is played by calling the button's restart directly.
                button.GetComponent<playAgain>().restart();
                break;
            default:
                return "unknown command: " + words[0];
        }
        return screen();
    }

    public static string screen()
    {
        // Among shown objects the answer lists each name with its Text, then all names, then the
        // positions of the player, terrain and clouds, and last the hit flag. Hidden ones among
        // those four are left out because Find skips them.
        var shown = SceneManager.objects.Where(o => o.activeSelf).ToList();
        return string.Concat(shown.Where(o => o.GetComponent<Text>() != null).Select(o => o.name + ": " + o.GetComponent<Text>().text + "\n"))
            + "shown: " + string.Join(" ", shown.Select(o => o.name))
            + string.Concat(new[] { "player", "terrain", "cloud", "bigCloud" }.Select(GameObject.Find).Where(o => o != null)
                .Select(o => "\n" + o.name + " at " + o.transform.position))
            + "\nplayer hit: " + GameObject.Find("player").GetComponent<Animator>().GetBool("hit");
    }
}
