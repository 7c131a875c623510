/*
 * Tests build the three named objects, start the script at a given size, set its public fields
 * directly, call Update, and compare positions and directions with exact numbers.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the scene's object names, so they run one at a time.
public class BehaviorTests {
    /// <summary>
    /// Objects are created before Start, which finds them by name; each new object replaces the
    /// earlier one under that name in the static registry.
    /// </summary>
    static behavior Scene(int width = 450, int height = 300) {
        foreach (var name in new[] { "boat", "spotlight", "Main Camera" })
            new GameObject(name);
        var script = new behavior { WIDTH = width, HEIGHT = height };
        script.Start();
        return script;
    }

    [Fact]
    public void StartCentresSpotlightByIntegerHalves() {
        var script = Scene(451, 301);
        // Halves truncate: 451 / 2 gives 225 and 301 / 2 gives 150.
        Assert.Equal((225f, 150f), (script.rescue.x, script.rescue.y));
        Assert.InRange(script.target.x, 30, 421);
        Assert.InRange(script.target.y, 30, 271);
        Assert.Equal((1f, 1f), (script.direction.dx, script.direction.dy));
        Assert.Equal(30, script.radarRange);
    }

    [Fact]
    public void UpdateDrawsBeforeStepping() {
        var script = Scene();
        (script.target.x, script.target.y) = (10, 20);
        script.Update();
        // Board x maps to x and board y to z, at height 0; the spotlight is drawn at its old spot
        // and only then steps to (226, 151).
        Assert.Equal(new Vector3(10, 0, 20), script.targetObject.transform.position);
        Assert.Equal(new Vector3(225, 0, 150), script.rescueObject.transform.position);
        Assert.Equal((226f, 151f), (script.rescue.x, script.rescue.y));
    }

    [Fact]
    public void SpotlightTurnsBackAtTheEdges() {
        var script = Scene();
        (script.rescue.x, script.rescue.y, script.direction.dy) = (420, 30, -1);
        script.Update();
        Assert.Equal((-1f, 1f), (script.direction.dx, script.direction.dy));
        // Both turns happen at 420 and 30, then one step is taken from there.
        Assert.Equal((419f, 31f), (script.rescue.x, script.rescue.y));
    }

    [Fact]
    public void BoatAtRadarRangeIsFoundAndMoved() {
        var script = Scene();
        (script.target.x, script.target.y) = (225 + 18, 150 + 24);
        Assert.Equal(30, script.toTarget());
        Assert.True(script.found());
        script.Update();
        Assert.NotEqual(243, script.target.x);
        Assert.NotEqual(174, script.target.y);
        for (int i = 0; i++ < 99; script.Update()) {
            Assert.InRange(script.target.x, 30, 420);
            Assert.InRange(script.target.y, 30, 270);
            (script.target.x, script.target.y) = (script.rescue.x, script.rescue.y);
        }
    }

    [Fact]
    public void CameraFollowsBehindFacingTheSpotlight() {
        var script = Scene();
        script.Update();
        Transform camera = script.cameraObject.transform;
        Assert.Equal(new Vector3(175, 10, 100), camera.position);
        // The camera sits 50 behind and 10 above the spotlight at (225, 0, 150); forward is (50,
        // -10, 50) divided by its length, about 71.41.
        Assert.Equal(new Vector3(0.70014006f, -0.14002801f, 0.70014006f), camera.forward);
    }
}
