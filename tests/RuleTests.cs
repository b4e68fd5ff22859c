/*
 * Checks edge rules: the ghost opens nothing for stage 6 or for a touch that is not the player.
 * Statue moves stay off while the sword's fin is left unset, and a flower stays in hand at the
 * forge when forge() was never called.
 */
using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
    [Fact]
    public void StagesOutsideOneToFiveShowAndOpenNothing()
    {
        InetractController stage = Build<InetractController>();
        DialogueFantome ghost = Build<DialogueFantome>();
        ghost.InetractControl = stage;
        // Six is one past the highest stage, so no stage object and no dialogue may open; Touch
        // comes before Clik so the player is in contact from the next frame.
        stage.InetractControl = 6;
        Touch(ghost, "Player");

        ghost.Clik();
        Frames();
        Shown(false, stage.I, stage.II, stage.III, stage.IV, stage.V);
        Shown(false, ghost.DialogueI, ghost.DialogueII, ghost.DialogueIII, ghost.DialogueIV, ghost.DialogueV);
    }

    [Fact]
    public void GhostIgnoresWhatIsNotThePlayer()
    {
        InetractController stage = Build<InetractController>();
        DialogueFantome ghost = Build<DialogueFantome>();
        ghost.InetractControl = stage;
        Touch(ghost, "Soeur");

        ghost.Clik();
        Frames();
        Shown(false, ghost.DialogueI);
    }

    [Fact]
    public void StatueMovesNeedFin()
    {
        // fin is given the sword, but the sword's own fin keeps its default, so E at the statue
        // must change nothing on the player, sword or soldier over three seconds.
        AnimationPlayer player = Build<AnimationPlayer>();
        Animator animator = player.gameObject.AddComponent<Animator>();
        EpeeSoldat sword = Build<EpeeSoldat>();
        player.fin = sword;
        Soldat soldier = Build<Soldat>("Epee1");
        Touch(player, "Statue");
        Touch(sword, "Statue");
        Touch(soldier, "Statue");

        Tap(KeyCode.E);
        Wait(3);
        Assert.False(animator.GetBool("PullUp"));
        Shown(false, player.PlayerManager, sword.EpeeAnim, soldier.EpeeSoldat);
        Shown(true, sword.EpeeTrue, soldier.Epee1);
    }

    [Fact]
    public void FlowerStaysInHandBeforeForge()
    {
        Fleurs before = Build<Fleurs>("Vert");
        Touch(before, "Forge");

        Frames();
        Shown(true, before.Vert);
        Shown(false, before.ForgeVert);
    }
}
