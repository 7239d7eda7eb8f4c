/*
 * Drives the example scene through whole frames and checks what the scripts produce: a ball fired
 * along the camera ray and removed after five seconds, chick spawning and scoring, chicks heading
 * for the death zone, game over, swiping and restarting. xUnit builds a new instance for each
 * test, so every test starts from a freshly loaded scene. Time is advanced through Program's Wait,
 * Click, Swipe and Restart or through single Engine.Frame calls. Objects are read back with
 * FindObjectsOfType, which sees only active ones.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The scene and the scripts' flags are static, so the tests stay in one class and never run in parallel.
public class GameTests
{
    public GameTests()
    {
        // Load rebuilds the objects but leaves static fields alone, so these flags are set back
        // before the scene is built.
        UiController.gameOver = false;
        Score.score = 0;
        Program.Load();
    }

    static DestroyBall[] Balls() => Object.FindObjectsOfType<DestroyBall>();
    static ObjMove[] Chicks() => Object.FindObjectsOfType<ObjMove>();
    static UiController Ui() => Object.FindObjectOfType<UiController>();

    [Fact]
    public void ClickFiresOneBallFromTheCannonAlongTheRay()
    {
        Program.Wait(0.5f);
        Assert.Empty(Balls());
        Program.Click(600, 300);
        DestroyBall ball = Assert.Single(Balls());
        Cannon cannon = Object.FindObjectOfType<Cannon>();
        Assert.Equal(cannon.transform.position, ball.transform.position);
        Vector3 velocity = ball.GetComponent<Rigidbody>().velocity;
        Vector3 ray = Camera.main.ScreenPointToRay(new Vector3(600, 300, 0)).direction;
        // The velocity is the camera ray scaled by power 20. Pixel (600, 300) lies 200 px right of
        // centre, giving a direction near (0.36, 0, 0.93) and an x velocity near 7.2.
        Assert.True((velocity - ray * cannon.power).magnitude < 1e-4f);
        Assert.True(velocity.x > 0);
        Program.Wait(0.5f);
        Assert.Single(Balls());
    }

    [Fact]
    public void BallIsGoneFiveSecondsAfterItIsFired()
    {
        Program.Click(400, 300);
        // 245 frames after the click the ball remains, and 10 more frames take it past five
        // seconds.
        Program.Wait(4.9f);
        Assert.Single(Balls());
        Program.Wait(0.2f);
        Assert.Empty(Balls());
    }

    [Fact]
    public void ChickSpawnsAfterTheIntervalAndCountsUntilTheGameIsOver()
    {
        Program.Wait(2.9f);
        Assert.Empty(Chicks());
        // Polls at most 20 frames (0.4 s) and stops at the first frame a chick is found.
        for (int i = 0; i < 20 && Chicks().Length == 0; i++)
        {
            Engine.Frame();
        }
        Vector3 at = Assert.Single(Chicks()).transform.position;
        Assert.InRange(at.x, -3, 3);
        Assert.InRange(at.y, 1, 5);
        Assert.InRange(at.z, 17, 20);
        Engine.Frame();
        Assert.Equal("Score :1", Object.FindObjectOfType<Score>().GetComponent<Text>().text);
        // Ten more seconds bring the chick into the death zone, and the score stays at 1
        // afterwards.
        Program.Wait(10);
        Assert.True(DeathZone.dead);
        Assert.Equal(1, Score.score);
    }

    [Fact]
    public void ChickClosesOnTheDeathZoneEveryFrame()
    {
        Program.Wait(3.1f);
        Transform chick = Assert.Single(Chicks()).transform;
        Vector3 zone = GameObject.FindGameObjectWithTag("DeathZone").transform.position;
        float distance = (zone - chick.position).magnitude;
        for (int i = 0; i < 50; i++)
        {
            Engine.Frame();
            float now = (zone - chick.position).magnitude;
            Assert.True(now < distance);
            Assert.True((chick.forward - (zone - chick.position).normalized).magnitude < 1e-3f);
            distance = now;
        }
    }

    [Fact]
    public void OnlyAChickInTheZoneShowsGameOver()
    {
        UiController ui = Ui();
        Program.Click(400, 300);
        Program.Wait(1);
        // A shot at the centre pixel flies along +z at 20 units a second, so within a second it
        // has passed the zone (z 4.5..5.5) without ending the game.
        Assert.True(Assert.Single(Balls()).transform.position.z > 6);
        Assert.False(ui.text.enabled);
        Assert.False(ui.button.activeSelf);
        Program.Wait(8);
        Assert.True(ui.text.enabled);
        Assert.True(ui.button.activeSelf);
    }

    [Fact]
    public void SwipeMovesTheViewAgainstTheDrag()
    {
        Vector3 start = Camera.main.transform.position;
        Program.Wait(0.5f);
        Assert.Equal(start, Camera.main.transform.position);
        Program.Swipe(50, 0);
        // A 50 px drag to the right moves the camera 0.5 to the left.
        Assert.Equal(start.x - 0.5f, Camera.main.transform.position.x, 4);
        Assert.Equal(start.y, Camera.main.transform.position.y);
    }

    [Fact]
    public void RestartResetsScoreAndUiAndSpawnsAgain()
    {
        Program.Wait(8);
        Assert.True(Program.Restart());
        Assert.Equal("Score :0", Object.FindObjectOfType<Score>().GetComponent<Text>().text);
        Assert.False(Ui().text.enabled);
        Assert.False(Ui().button.activeSelf);
        Program.Wait(3.1f);
        Assert.Single(Chicks());
    }
}
