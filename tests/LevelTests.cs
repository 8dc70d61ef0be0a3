/*
 * Each test gets a new LevelTests, whose constructor makes a fresh Level, plays its first frame
 * and keeps the summary. The test then feeds lines to Play and checks pieces of the report.
 * Level's constructor clears the scene and time, so every test starts from the same frame count.
 */
using UnityEngine;
using Xunit;

// The scene is static: the tests share it, so they stay in one class and run one at a time.
public class LevelTests {
    readonly Level level = new();
    readonly string start;

    public LevelTests() { start = level.Start(); }

    /// <summary>
    /// Plays empty lines and returns the last report, or null for zero frames.
    /// </summary>
    string Play(int frames) {
        string last = null;
        for (int i = 0; i < frames; i++)
            last = level.Play("");
        return last;
    }

    [Fact]
    public void LevelSpawnsStepsWallsJugsAndRings() {
        Assert.Equal("""
            Steps: 28, x -61.37 to 207.82, one at (-61.37, 4.8, 25.47) turned (50, 180, 0)
            Wall: 64, x -64.2 to 207.98, one at (-64.2, 1.48, 21.93) turned (0, 0, 0)
            Jug: 9, x -5 to 195, one at (-5, 1, 0.3) turned (0, 180, 0)
            Ring: 30, x -0.05 to 724.95, one at (-0.05, 3, 0) turned (0, 90, 0)
            """, start);
        // The last wall in scene order shares x -64.2 with the first.
        Assert.Equal(-64.2f, Level.Clones("Wall")[63].transform.position.x);
    }

    [Fact]
    public void LightningFlashesOnThe20thFrameFor0_3Seconds() {
        // Start was frame 1, so these end at frame 19 and the next Play is frame 20. The flash
        // then lasts frames 20 to 37, which is 18 frames or 0.3 seconds at 1/60.
        Assert.Contains("flash none", Play(18));
        level.Play("");
        var flash = Assert.Single(Level.Clones("Flash")).transform.position;
        Assert.InRange(flash.x, -64f, 211f);
        Assert.InRange(flash.y, 2.5f, 9f);
        Assert.Equal(23f, flash.z);
        Assert.DoesNotContain("flash none", Play(17));
        Assert.Contains("flash none", Play(1));
    }

    [Fact]
    public void TigerRunsAndJumpsOnlyFromTheGround() {
        Assert.Contains("tiger (-32.98, 1, 0) vy 0,", level.Play("1"));
        Assert.Contains("tiger (-32.98, 1, 0) vy 1,", level.Play("ground W"));
        // Still 1, not 2: the stub keeps velocity as set, so a jump in the air would have added to
        // it.
        Assert.Contains("tiger (-32.98, 1, 0) vy 1,", level.Play("air W"));
    }

    [Fact]
    public void RingsRollAndObstaclesHitOnlyTheTiger() {
        level.Ring.SendMessage("OnCollisionEnter", new Collision { collider = level.Ground });
        level.Jug.SendMessage("OnCollisionEnter", new Collision { collider = level.Ground });
        // Hitting the ground leaves all four hearts at y 0, and the ring has moved from -0.05 to
        // -0.1 in one frame.
        Assert.Contains("tiger (-32.98, 1, 0) vy 0, hearts y 0 0 0 0, flash none, ring x -0.1,", level.Play("1"));
        Assert.Contains("tiger (-33, 1, 0) vy 0, hearts y 0 0 0 30,", level.Play("jug"));
    }

    [Fact]
    public void EachHitMovesTheNextHeartAndTheFifthTakesTheTigerOut() {
        foreach (var hearts in new[] { "0 0 0 30", "0 0 30 30", "0 30 30 30", "30 30 30 30" }) {
            level.Play("1");
            // Each hit raises the next heart, from life4 back to life1.
            Assert.Contains($"tiger (-33, 1, 0) vy 0, hearts y {hearts},", level.Play("ring"));
        }
        Assert.Equal(new Vector3(0, 30, 12), level.Hearts[0].transform.position);
        Assert.Contains("tiger gone, hearts y 30 30 30 30,", level.Play("ring"));
    }

    [Fact]
    public void AnimatedPerformerFollowsTheAxisAndLands() {
        Assert.EndsWith("animated SpeedX=0 SpeedY=-0.5", level.Play("-0.5"));
        Assert.EndsWith("animated SpeedX=0 SpeedY=0 Grounded=False jump=False", level.Play("land"));
    }

    [Fact]
    public void PerformerRunsAndJumpsOnlyFromTheGround() {
        Assert.Contains("performer (0.02, 0, 0) vy 0 SpeedX=0 SpeedY=1 Grounded=False jump=False,", level.Play("1"));
        Assert.Contains("performer (0.02, 0, 0) vy 0 SpeedX=0 SpeedY=0 Grounded=True jump=False,", level.Play("ground"));
        Assert.Contains("vy 1 SpeedX=0 SpeedY=0 Grounded=True jump=True,", level.Play("W"));
        Assert.Contains("vy 1 SpeedX=0 SpeedY=0 Grounded=False jump=False,", level.Play("air W"));
    }
}
