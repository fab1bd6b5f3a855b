// The host: plays the Unity editor, laying the scenes out for stubs/ and running frames.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.MonoBehaviour;

public static class Game
{
    public static void Main()
    {
        // Index 0 is Menu, so LoadScene(0) opens it; Credits lays out only the Quit button.
        SceneManager.buildSettings = [("Menu", Menu), ("Level01", Level01), ("Credits", QuitButton)];
        SceneManager.LoadScene(0);
        // "start" or "quit" clicks that button; "N keys" runs N frames holding them.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // With ?., a command whose button is not in the active scene does nothing.
            if (line == "start") FindObjectOfType<starrtgame>()?.startgame();
            if (line == "quit") FindObjectOfType<buttonscript>()?.quit();
            // Once hasQuit is set, Main returns before the status line and reads no further input.
            if (Application.hasQuit) return;
            var words = line.Split();
            // A command splits to one word, fails TryParse and runs no frame; "9 right" runs 9
            // frames holding right, and a bare "40" runs 40 frames with no key held, as words[1..]
            // is then empty.
            if (int.TryParse(words[0], out var frames))
            {
                Input.held = words[1..];
                for (var i = 0; i < frames; i++) Engine.Frame();
            }
            var score = FindObjectOfType<SCORE>()?.scoretext.text;
            // Absent parts print empty and TrimEnd drops the trailing spaces, so the Credits scene
            // prints just its name.
            Console.WriteLine($"{SceneManager.GetActiveScene().name} {score} {FindObjectOfType<playermovement>()?.rb.position}".TrimEnd());
        }
    }

    static void Menu()
    {
        new GameObject("Start").AddComponent<starrtgame>();
        QuitButton();
    }

    static void QuitButton() => new GameObject("Quit").AddComponent<buttonscript>();

    static void Level01()
    {
        var manager = new GameObject("GameManager").AddComponent<Manager>();
        // Runs from z -80 to 460 with its top at y 0.5, where the player's base starts, so the
        // player begins resting on it.
        Box("Ground", new(0, 0, 190), new(15, 1, 540));
        Box("trigger", new(0, 0, 490), new(15, 1, 60));
        Box("END", new(0, 1, 470), new(15, 1, 1), true).AddComponent<trigger>().gamemanager = manager;
        // At its z, the player touches it only while |x| is at most 1.5, half of the two widths
        // summed.
        Box("Obstacle", new(0, 1, 0), new(2, 1, 1)).tag = "obstacle";
        var player = Box("Player", new(0, 1, -74), new(1, 1, 1));
        var movement = player.AddComponent<playermovement>();
        (movement.rb, movement.ForwardForce, movement.jumpforce) = (player.AddComponent<Rigidbody>(), 500, 100);
        var hits = player.AddComponent<collision>();
        (hits.movement, hits.box, hits.completelevelUI) = (movement, movement.rb, new("LevelComplete"));
        hits.completelevelUI.SetActive(false);
        var camera = new GameObject("Main Camera").AddComponent<followplayer>();
        (camera.player, camera.offset) = (player.transform, new(0, 1, -5));
        var score = new GameObject("Score").AddComponent<SCORE>();
        (score.player, score.scoretext) = (player.transform, score.gameObject.AddComponent<Text>());
    }

    /// <summary>
    /// Colliders are axis-aligned boxes read from this position and scale.
    /// </summary>
    static GameObject Box(string name, Vector3 centre, Vector3 size, bool isTrigger = false)
    {
        var box = new GameObject(name);
        (box.transform.position, box.transform.localScale) = (centre, size);
        box.AddComponent<Collider>().isTrigger = isTrigger;
        return box;
    }
}
