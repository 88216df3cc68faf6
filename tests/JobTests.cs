/*
 * Drives play's scenes as a player would. Each test calls Play.Start to rebuild a scene, feeds
 * typed lines through Play.Run, then reads positions, angles, sounds, forces and the scene name
 * straight from Engine's static state. That state is shared, so each test restarts it, and xUnit
 * runs the tests of one class one after another. In a line, a number is a frame count, a key name
 * is held and a bare object name is a hit by the player.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of shared/JOBS.md, through play's scenes and typed lines, with the rules it rests on.
public class JobTests
{
    /// <summary>
    /// Run's messages are dropped, so a misspelled object name passes silently as a frame with no
    /// hit.
    /// </summary>
    static void Go(params string[] lines) { foreach (var line in lines) Play.Run(line); }
    static GameObject O(string name) => GameObject.Find(name);
    static Vector3 At(string name) => O(name).transform.position;
    static float Angle(string name) => O(name).transform.localEulerAngles.z;
    static bool On(string name, int source) => O(name).GetComponents<AudioSource>()[source].isPlaying;

    // How many objects of that name the scene holds, and the sums of their x and y.
    static (int, float, float) Laid(string name)
    {
        var at = Engine.Objects.Where(o => o.name == name).Select(o => o.transform.position).ToArray();
        return (at.Length, at.Sum(p => p.x), at.Sum(p => p.y));
    }

    /// <summary>
    /// Called right after the frame of the fatal hit. The player must already be gone, and the
    /// scene must stay Stage1 for 29 more frames and change on the next one, the 30th after the
    /// hit.
    /// </summary>
    static void PlayerGoneThenLoadsAfter30Frames(string scene)
    {
        Assert.Null(O("Player"));
        Go("29");
        Assert.Equal("Stage1", Engine.Scene);
        Go("");
        Assert.Equal(scene, Engine.Scene);
    }

    [Fact]
    public void StartSwapsMusicOnSpaceAndLoadsStage1After110Frames()
    {
        Play.Start("Title");
        Go("D");
        Assert.True(On("start", 0));
        Go("Space");
        Assert.False(On("start", 0));
        Assert.True(On("start", 1));
        // Space falls on frame 2. Frames 3 to 111 are the 109 that keep the title, and frame 112,
        // the 110th after Space, loads Stage1 at its end.
        Go("109");
        Assert.Equal("Title", Engine.Scene);
        Go("");
        Assert.Equal("Stage1", Engine.Scene);
    }

    [Fact]
    public void FadeRisesFromSpaceUntilSpaceAgain()
    {
        Play.Start("Title");
        Go("5");
        Assert.Equal(0, O("fade").GetComponent<Image>().color.a);
        Go("Space", "10");
        Assert.Equal(0.1f, O("fade").GetComponent<Image>().color.a, 3);
        Go("Space", "5");
        Assert.Equal(0.1f, O("fade").GetComponent<Image>().color.a, 3);
    }

    [Fact]
    public void TitleCoinRollsFromSpaceUntilSpaceAgain()
    {
        Play.Start("Title");
        Go("Space", "9");
        Assert.Equal(0.5f, At("anime").x, 3);
        Assert.Equal(-50, Angle("anime"));
        Go("Space", "5");
        Assert.Equal(0.5f, At("anime").x, 3);
    }

    [Fact]
    public void WalkMovesWithSoundWhileKeyHeld()
    {
        Play.Start("Stage1");
        Go("10 D");
        // Ten frames of D give x 0.9, a step of 0.09 each frame, and ten frames of A bring it back
        // to 0.
        Assert.Equal(0.9f, At("Player").x, 3);
        Assert.True(On("Player", 0));
        Go("5");
        Assert.Equal(0.9f, At("Player").x, 3);
        Assert.False(On("Player", 0));
        Go("10 A");
        Assert.Equal(0, At("Player").x, 3);
        Go("A D", "2 A");
        Assert.Equal(-0.09f, At("Player").x, 3);
    }

    [Fact]
    public void JumpOnceUntilFloorHit()
    {
        Play.Start("Stage1");
        Go("", "Space");
        // force.y is the stub's running sum of AddForce, so 300 then 600 counts jumps. A second
        // Space in the air adds nothing, and a coin hit doesn't count as floor.
        Assert.Equal(300, O("Player").GetComponent<Rigidbody2D>().force.y);
        Go("Space 5円玉(Clone)");
        Assert.Equal(300, O("Player").GetComponent<Rigidbody2D>().force.y);
        Go("Floor");
        Assert.True(On("Player", 1));
        Go("Space", "D");
        Assert.Equal(600, O("Player").GetComponent<Rigidbody2D>().force.y);
        Assert.False(On("Player", 0));
        Go("D Floor");
        Assert.True(On("Player", 0));
        Go("D Space");
        Assert.False(On("Player", 0));
    }

    [Fact]
    public void PlayerCoinTurnsWhileKeyHeld()
    {
        Play.Start("Stage1");
        Go("10 D", "5");
        // D turns the coin by -9 a frame and A by +9. Ten frames of D give -90, five idle frames
        // keep it there, and three frames of A give -63.
        Assert.Equal(-90, Angle("Player"));
        Go("3 A");
        Assert.Equal(-63, Angle("Player"));
        Go("A D", "2 A");
        Assert.Equal(-54, Angle("Player"));
    }

    [Fact]
    public void CameraFollowsBetween4_43And128()
    {
        Play.Start("Stage1");
        // At 0.09 a frame, the player is at 4.41 after 49 frames, still below 4.43, so the camera
        // stays at 0. On the 50th frame the player reaches 4.50 and the camera follows.
        Go("49 D");
        Assert.Equal(0, At("Main Camera").x);
        Go("D");
        Assert.Equal(At("Player").x, At("Main Camera").x);
        Go("1400 D");
        Assert.True(At("Player").x > 128);
        Assert.InRange(At("Main Camera").x, 127.9f, 128);
    }

    [Fact]
    public void StageIsLaidOutAndFirstTrapMakesSecond()
    {
        Play.Start("Stage1");
        Go("");
        Assert.Equal((10, 676f, -43f), Laid("OUT(Clone)"));
        Assert.Equal((10, 978.5f, -18.5f), Laid("5円玉(Clone)"));
        Go("prefab");
        Assert.Null(O("prefab"));
        Assert.Equal(new Vector3(131.8f, 1.47f, -2), At("5円玉2(Clone)"));
    }

    [Fact]
    public void SecondTrapMakesFallingTrap()
    {
        Play.Start("Stage1");
        // The second hit gets its own line, because Run looks names up before its frames run, and
        // 5円玉2(Clone) only exists after the first line's frame.
        Go("prefab", "5円玉2(Clone)");
        Assert.Null(O("5円玉2(Clone)"));
        Assert.Equal(new Vector3(131.83f, 1.47f, -2), At("wana(Clone)"));
    }

    [Fact]
    public void FallingTrapEndsInGameOver2()
    {
        Play.Start("Stage1");
        Go("prefab", "5円玉2(Clone)", "2");
        Assert.Equal(0.47f, At("wana(Clone)").y, 3);
        Go("wana(Clone)");
        Assert.True(On("wana(Clone)", 1));
        PlayerGoneThenLoadsAfter30Frames("GameOver2");
    }

    [Fact]
    public void HazardEndsInGameOver1()
    {
        Play.Start("Stage1");
        Go("", "OUT(Clone)");
        Assert.True(On("OUT(Clone)", 0));
        PlayerGoneThenLoadsAfter30Frames("GameOver1");
    }

    [Fact]
    public void GoalClearsStage()
    {
        Play.Start("Stage1");
        Go("goal");
        Assert.Equal("StageClear", Engine.Scene);
    }

    [Theory]
    [InlineData("GameOver1", "Space", "set", "Stage1")]
    [InlineData("StageClear", "Escape", "set2", "Title")]
    public void RetryAndGobackRefuseTheirKeyFor100Frames(string scene, string key, string holder, string next)
    {
        Play.Start(scene);
        // A hundred frames with the key held leave the holder's z at 0. One more frame moves it to
        // -1 and keeps the scene, and the next frame loads the following scene.
        Go("100 " + key);
        Assert.Equal(0, At(holder).z);
        Go(key);
        Assert.Equal(-1, At(holder).z);
        Assert.Equal(scene, Engine.Scene);
        Go(key);
        Assert.Equal(next, Engine.Scene);
    }

    [Fact]
    public void CoinsSpin()
    {
        Play.Start("Stage1");
        Go("10");
        Assert.Equal(10, Angle("5円玉(Clone)"));
    }
}
