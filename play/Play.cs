// The host's part that Unity's editor plays: each scene's and prefab's objects by name, and typed frames.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static System.FormattableString;

/// <summary>
/// Builds each game scene's objects and each prefab by name, hands both builders to Engine, and
/// lets typed lines drive the frames. Each line gives a frame count, the keys held through those
/// frames and the hits on the player. Main loads the title, runs each console line and then prints
/// every object's state. The builders make fresh objects on each call, so each Start begins from
/// the same layout.
/// </summary>
public static class Play
{
    static GameObject[] Scene(string name)
    {
        switch (name)
        {
            case "Title":
                var title = new GameObject("start", typeof(start), typeof(AudioSource), typeof(AudioSource));
                // GetComponent gives the first of the two AudioSources, so only that one starts
                // and the second stays silent.
                title.GetComponent<AudioSource>().Play();
                var fader = new GameObject("fade", typeof(Image), typeof(fade));
                fader.GetComponent<Image>().color = new Color(0, 0, 0, 0);
                return new[] { title, fader, new GameObject("anime", typeof(anime)) };
            case "Stage1":
                return new[]
                {
                    new GameObject("Player", typeof(Rigidbody2D), typeof(AudioSource), typeof(AudioSource), typeof(PlayerController), typeof(kaiten)) { tag = "player" },
                    new GameObject("Main Camera", typeof(Camera), typeof(CameraFollowTarget)),
                    new GameObject("Floor") { tag = "Floor" },
                    new GameObject("prefab", typeof(prefab)),
                    new GameObject("goal", typeof(goal)),
                };
            case "GameOver1":
            case "GameOver2":
                return new[] { new GameObject("set", typeof(set), typeof(retry)) };
            case "StageClear":
                return new[] { new GameObject("set2", typeof(set2), typeof(goback)) };
        }
        throw new ArgumentException("no scene " + name);
    }

    /// <summary>
    /// Objects made here are not added to Engine.Objects, so they get no frames. Instantiate adds a
    /// copy built from their component types. An unknown name gives null.
    /// </summary>
    static GameObject Prefab(string name) => name switch
    {
        "OUT" => new GameObject(name, typeof(OUT), typeof(AudioSource)),
        "5円玉" => new GameObject(name, typeof(Rigidbody2D), typeof(NewBehaviourScript)),
        "5円玉2" => new GameObject(name, typeof(prefab2)),
        "wana" => new GameObject(name, typeof(wana3), typeof(AudioSource), typeof(AudioSource)),
        _ => null,
    };

    public static void Start(string scene) => Engine.Start(Scene, Prefab, scene);

    // Runs one typed line: a number of frames, keys held through them, objects the player hits in the first.
    public static string Run(string line)
    {
        int frames = 1;
        var keys = new List<KeyCode>();
        var hits = new List<(GameObject, GameObject)>();
        var said = "";
        // Each word is tried as a frame count, then as a key name, then as an object name. A later
        // number replaces an earlier one, so "3 5" runs 5 frames.
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (int.TryParse(word, out var n)) frames = n;
            else if (Enum.TryParse<KeyCode>(word, out var key)) keys.Add(key);
            else if (GameObject.Find(word) is not { } hit) said += $"no object {word}\n";
            else if (GameObject.Find("Player") is not { } player) said += $"no player to hit {word}\n";
            else hits.Add((player, hit));
        }
        // Keys stay held for every frame of the line, but hits go only to the first frame. A count
        // of zero or less runs no frame and drops the hits.
        for (var i = 0; i < frames; i++)
        {
            Engine.Frame(keys, hits.ToArray());
            hits.Clear();
        }
        return said;
    }

    static string Show()
    {
        var shown = $"frames {Engine.Frames} scene {Engine.Scene}\n";
        foreach (var o in Engine.Objects)
        {
            var p = o.transform.position;
            // Invariant keeps the decimal point a dot in any culture, so the printed state reads
            // the same everywhere.
            shown += Invariant($"  {o.name} {p.x:F2} {p.y:F2} {p.z:F2} angle {o.transform.localEulerAngles.z:F2}");
            var sources = o.GetComponents<AudioSource>();
            if (sources.Length > 0) shown += " audio" + string.Concat(sources.Select(s => s.isPlaying ? " on" : " off"));
            if (o.GetComponent<Image>() is { } image) shown += Invariant($" alpha {image.color.a:F2}");
            if (o.GetComponent<Rigidbody2D>() is { } body) shown += Invariant($" force {body.force.x:F2} {body.force.y:F2}");
            shown += "\n";
        }
        return shown;
    }

    static void Main()
    {
        Start("Title");
        for (string line; (line = Console.ReadLine()) != null;) Console.Write(Run(line) + Show());
    }
}
