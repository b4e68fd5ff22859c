using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuPlayerTests : SceneTest
{
    [Fact]
    public void PlayLoadsTheGame()
    {
        // PlayLoading is called outside a frame, so the load takes effect at once. The active
        // scene becomes "Game" and every object is gone.
        Build<loadScene>().PlayLoading();

        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Assert.Empty(Engine.Objects);
    }

    [Fact]
    public void QuitQuitsTheApplication()
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        try
        {
            Build<loadScene>().Quitter();
        }
        finally
        {
            // The handler is removed in finally so the static event does not keep it for later
            // tests.
            Application.quitting -= onQuit;
        }
        Assert.True(quit);
    }

    [Theory]
    [InlineData(5, "LGB", false)]
    [InlineData(8, "THT", false)]
    [InlineData(90, "EPI", false)]
    [InlineData(20, "Sol", false)]
    [InlineData(30, "Soe", false)]
    [InlineData(40, "For", false)]
    [InlineData(50, "Esc", false)]
    [InlineData(60, "Sen", false)]
    [InlineData(45, null, true)]
    public void CoverShowsWhatIsDrawn(int drawn, string cover, bool claShown)
    {
        // This searches for the first seed whose first Random.Range(1, 100) gives drawn. Reseeding
        // with it makes the next such draw return that number again.
        int seed = Enumerable.Range(0, 100000).First(s =>
        {
            UnityEngine.Random.InitState(s);
            return UnityEngine.Random.Range(1, 100) == drawn;
        });
        UnityEngine.Random.InitState(seed);
        MarquePage page = Build<MarquePage>();
        Frames();

        foreach (string name in new[] { "LGB", "THT", "EPI", "Sol", "Soe", "For", "Esc", "Sen" })
        {
            // The eight covers are read by field name through reflection. Each must be active
            // exactly when it is the expected one; for 45, none of them is.
            Assert.Equal(name == cover, ((GameObject)typeof(MarquePage).GetField(name).GetValue(page)).activeSelf);
        }
        Assert.Equal(claShown, page.Cla.activeSelf);
    }

    [Fact]
    public void WalkGoesTheWayOfTheKeyWhileHeld()
    {
        PlayerMouve player = Build<PlayerMouve>();
        player.speed = 5;
        Animator animator = player.gameObject.AddComponent<Animator>();
        player.gameObject.AddComponent<AnimationPlayer>();
        CamFollow camera = Build<CamFollow>();
        camera.Target = player.transform;
        camera.Offset = new Vector3(0, 5, -7);
        // Each key is paired with the unit way it should walk. At speed 5, ten frames of 0.02 s
        // cover 5 × 0.2 = 1 unit.
        var moves = new[]
        {
            (KeyCode.D, new Vector3(1, 0, 0)), (KeyCode.S, new Vector3(0, 0, -1)), (KeyCode.Q, new Vector3(-1, 0, 0)), (KeyCode.Z, new Vector3(0, 0, 1)),
            (KeyCode.RightArrow, new Vector3(1, 0, 0)), (KeyCode.DownArrow, new Vector3(0, 0, -1)), (KeyCode.LeftArrow, new Vector3(-1, 0, 0)), (KeyCode.UpArrow, new Vector3(0, 0, 1)),
        };

        foreach ((KeyCode key, Vector3 way) in moves)
        {
            Vector3 start = player.transform.position;
            Input.Press(key);
            Frames(10);
            Assert.True(animator.GetBool("IsWalking"));
            Assert.True((player.transform.position - start - way).magnitude < 1e-3f, $"{key} moved {player.transform.position - start}");
            Assert.Equal(way, player.transform.forward);
            Input.Release(key);
            // One frame after release is enough for IsWalking to drop back to false.
            Frames();
            Assert.False(animator.GetBool("IsWalking"));
        }
        // The camera ends at exactly the player's position plus the offset.
        Assert.Equal(player.transform.position + camera.Offset, camera.transform.position);
    }

    [Fact]
    public void IntroHoldsThePlayerFor7AndAHalfSeconds()
    {
        PlayerMouve mouve = Build<PlayerMouve>();
        PlayerStop stop = Build<PlayerStop>();
        stop.playerMouve = mouve;

        Frames();
        Assert.True(stop.PlayerManager.activeSelf);
        Assert.False(mouve.enabled);
        // The player must stay held at 7.3 s and be freed by 7.6 s. Showing PlayerManager again
        // disables walking on the next frame.
        Wait(7.3f);
        Assert.False(mouve.enabled);
        Wait(0.3f);
        Assert.False(stop.PlayerManager.activeSelf);
        Assert.True(mouve.enabled);
        stop.PlayerManager.SetActive(true);
        Frames();
        Assert.False(mouve.enabled);
    }

    [Fact]
    public void InventoryTogglesWithAAndOpensWithI()
    {
        Inventory inventory = Build<Inventory>();
        Items items = Build<Items>();

        Tap(KeyCode.A);
        Assert.True(inventory.Inventaire.activeSelf);
        Tap(KeyCode.A);
        Assert.False(inventory.Inventaire.activeSelf);
        Tap(KeyCode.I);
        Assert.True(items.Inventaire.activeSelf);
    }

    [Fact]
    public void StatuePullsUpAndForgeKicks()
    {
        AnimationPlayer player = Build<AnimationPlayer>();
        Animator animator = player.gameObject.AddComponent<Animator>();
        player.fin = Build<EpeeSoldat>();
        player.fin.fin = true;
        GameObject statue = Touch(player, "Statue");

        // Holding E against the statue sets PullUp and holds the player, and releasing E clears
        // PullUp. The hold then ends between about 6.4 and 6.6 s later.
        Input.Press(KeyCode.E);
        Frames();
        Assert.True(animator.GetBool("PullUp"));
        Assert.True(player.PlayerManager.activeSelf);
        Input.Release(KeyCode.E);
        Frames();
        Assert.False(animator.GetBool("PullUp"));
        Wait(6.4f);
        Assert.True(player.PlayerManager.activeSelf);
        Wait(0.2f);
        Assert.False(player.PlayerManager.activeSelf);

        // The statue is left before the forge is touched, so E meets only the Forge contact and
        // sets Kick.
        Leave(statue);
        Touch(player, "Forge");
        Input.Press(KeyCode.E);
        Frames();
        Assert.True(animator.GetBool("Kick"));
        Input.Release(KeyCode.E);
        Frames();
        Assert.False(animator.GetBool("Kick"));
    }
}
