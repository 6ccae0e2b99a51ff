/*
 * Builds a scene of tagged objects, links the player's two scripts to each other and to their
 * sounds, then calls Start on every object once. Each line read from standard input is then one
 * frame. Its words press or release keys, deliver a collision or trigger, or call a named method.
 * Update then runs on every object, and the player's position, speed and grounded state are
 * printed. The key sets are cleared before each line, so a key counts only in the frame of its own
 * line.
 */
using System;
using UnityEngine;

// Does the engine's part: wires the scene as the Inspector would, then runs a frame a line of input.
public class game
{
    /// <summary>
    /// Adding the object to the scene is what lets GameObject.Find, Start and Update reach it;
    /// without a tag argument the tag stays null.
    /// </summary>
    static GameObject make(string name, string tag = null)
    {
        var obj = new GameObject(name) { tag = tag };
        GameObject.scene.Add(obj);
        return obj;
    }

    // Each sound sits on its own object, so that its output names it.
    static AudioSource sound(string name) => make(name).AddComponent<AudioSource>();

    public static void Main()
    {
        var player = make("player", "Player");
        var movement = player.AddComponent<playerMovment>();
        var loop = player.AddComponent<playerLoop>();
        var collider = player.AddComponent<Collider2D>();
        movement.vel = 5;
        movement.script = loop;
        movement.jumpFail = loop.jumpFail = sound("jumpFail");
        loop.playerScript = movement;
        loop.playerObj = player;
        loop.rigidBody = player.AddComponent<Rigidbody2D>();
        loop.jumpStart = sound("jumpStart");
        loop.jumpMid = sound("jumpMid");
        loop.jumpEnd = sound("jumpEnd");
        make("wall", "Wall");
        make("ground", "Ground");
        make("princess", "princess");
        make("coin").AddComponent<collectibles>();
        var button = make("button").AddComponent<startButton>();
        button.gameStartScene = 1;
        button.failNoise = sound("failNoise");
        var spawner = make("spawner").AddComponent<shitSpawner>();
        var blueSpawner = make("blueSpawner").AddComponent<shitSpawner>();
        // These two templates are never added to the scene, so they get no Start or Update calls,
        // and a word cannot name them.
        spawner.red = blueSpawner.red = new GameObject("red");
        spawner.blue = blueSpawner.blue = new GameObject("blue");
        blueSpawner.currSpawnable = shitSpawner.objectType.Blue;

        // The charge counts down from 1 and checks < 0, so a step that divides 1 would never end it.
        Time.deltaTime = 0.4f;
        // The loop walks a snapshot of the scene, because a handler may create or destroy objects
        // while it runs.
        foreach (var obj in GameObject.scene.ToArray())
            obj.SendMessage("Start");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Input.down.Clear();
            Input.up.Clear();
            foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                // For example, "+Space" presses a key and "-RightArrow" releases one; a key name
                // outside KeyCode makes Enum.Parse throw and ends the run.
                if (word[0] == '+')
                    Input.down.Add(Enum.Parse<KeyCode>(word.Substring(1)));
                else if (word[0] == '-')
                    Input.up.Add(Enum.Parse<KeyCode>(word.Substring(1)));
                else if (word.StartsWith("hit:"))
                {
                    var other = GameObject.Find(word.Substring(4));
                    if (other != null)
                        player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
                }
                else if (word.StartsWith("touch:"))
                    GameObject.Find(word.Substring(6))?.SendMessage("OnTriggerEnter2D", collider);
                else
                {
                    // "spawner.Spawn" splits into the object name and the method to call; a word
                    // with no dot has no parts[1] and throws.
                    var parts = word.Split('.');
                    GameObject.Find(parts[0])?.SendMessage(parts[1]);
                }
            }
            foreach (var obj in GameObject.scene.ToArray())
                obj.SendMessage("Update");
            Console.WriteLine("x=" + player.transform.position.x + " vel=" + movement.vel +
                " grounded=" + movement.isGrounded);
        }
    }
}
