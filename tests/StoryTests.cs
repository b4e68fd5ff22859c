using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StoryTests : SceneTest
{
    [Fact]
    public void CompletingACharacterSetsTheStageAndShowsItsObject()
    {
        InetractController stage = Build<InetractController>();
        Complete complete = Build<Complete>();
        complete.InetractControl = stage;
        GameObject[] stages = { stage.I, stage.II, stage.III, stage.IV, stage.V };

        Frames();
        Shown(true, stage.I);
        // Completing the forger, soldier, sister and slave in turn must set stages 2 to 5 and show
        // each portal at once; after a frame only that stage's object shows, so number 3 leaves
        // only III.
        foreach ((Action done, int number, GameObject portal) in new[]
        {
            ((Action)complete.Forgeron, 2, complete.PortailForgeron), (complete.Soldat, 3, complete.PortailSoldat),
            (complete.Soeur, 4, complete.PortailSoeur), (complete.Esclave, 5, complete.PortailEsclave),
        })
        {
            done();
            Assert.Equal(number, stage.InetractControl);
            Shown(true, portal);
            Frames();
            Assert.Equal(stages.Select((o, i) => i == number - 1), stages.Select(o => o.activeSelf));
        }
    }

    [Fact]
    public void PuzzlesStayOffUntilStage2()
    {
        InetractController stage = Build<InetractController>();
        ActiveEgnime active = Build<ActiveEgnime>();
        active.InetractControl = stage;
        active.egnimeSoeur = Build<EgnimeSoeur>();
        active.forgeSoeur = Build<ForgeSoeur>();
        active.soldat2 = Build<Soldat2>();
        // One sword fills both fields, so the fin check below reads the same EpeeSoldat the script
        // enables.
        active.epeeSoldat = active.soldatbool = Build<EpeeSoldat>();
        active.egnimeEsclave = Build<CleEsclave>();
        MonoBehaviour[] puzzles = { active.egnimeSoeur, active.forgeSoeur, active.soldat2, active.epeeSoldat, active.egnimeEsclave };

        Frames();
        Assert.All(puzzles, p => Assert.False(p.enabled));
        // Stage 3 is checked before 2 to show that going past 2 enables nothing; only stage 2
        // enables all five puzzles and sets the sword's fin.
        stage.InetractControl = 3;
        Frames();
        Assert.All(puzzles, p => Assert.False(p.enabled));
        stage.InetractControl = 2;
        Frames();
        Assert.All(puzzles, p => Assert.True(p.enabled));
        Assert.True(active.soldatbool.fin);
    }

    [Fact]
    public void GhostOpensTheStagesDialogueOnAFreshClick()
    {
        InetractController stage = Build<InetractController>();
        DialogueFantome ghost = Build<DialogueFantome>();
        ghost.InetractControl = stage;
        GameObject[] dialogues = { ghost.DialogueI, ghost.DialogueII, ghost.DialogueIII, ghost.DialogueIV, ghost.DialogueV };
        // The player touches and leaves before the loop, so each pass starts with nothing near.
        GameObject player = Touch(ghost, "Player");
        Leave(player);

        for (int number = 1; number <= 5; number++)
        {
            stage.InetractControl = number;
            // Clik comes before the player arrives, and dialogues accumulate: at number 3 the
            // first three show.
            ghost.Clik();
            player.transform.position = ghost.transform.position;
            Frames();
            Assert.Equal(dialogues.Select((o, i) => i < number), dialogues.Select(o => o.activeSelf));
            Leave(player);
            Frames();
        }
        // With the first dialogue hidden again, a click followed by a 0.6 s wait before the player
        // arrives must no longer open it.
        dialogues[0].SetActive(false);
        stage.InetractControl = 1;
        ghost.Clik();
        Wait(0.6f);
        player.transform.position = ghost.transform.position;
        Frames();
        Assert.False(dialogues[0].activeSelf);

        // CameraTombe showing must bring up PlayerMouve.
        ghost.CameraTombe.SetActive(true);
        Frames();
        Assert.True(ghost.PlayerMouve.activeSelf);
    }

    [Fact]
    public void PortalsEnterTheDeadWorldsAndRetourClosesThem()
    {
        UnderGround portal = Build<UnderGround>("CamLight");
        GameObject[] worlds = { portal.MondeSoeur, portal.MondeForgeron, portal.MondeSoldat, portal.MondeEsclave };

        // Zip pairs each Aller tag with the world at the same index; an E tap at each door must
        // hide CamLight and show that world and the player manager.
        foreach ((string tag, GameObject world) in new[] { "SoeurAller", "ForgeronAller", "SoldatAller", "EsclaveAller" }.Zip(worlds))
        {
            GameObject door = Touch(portal, tag);
            Tap(KeyCode.E);
            Shown(false, portal.CamLight);
            Shown(true, world, portal.PlayerManager);
            Leave(door);
            Frames();
        }
        // Retour must undo every entry at once: CamLight back, and all four worlds and the manager
        // hidden.
        GameObject back = Touch(portal, "Retour");
        Tap(KeyCode.E);
        Shown(true, portal.CamLight);
        Shown(false, worlds.Append(portal.PlayerManager).ToArray());
    }

    [Fact]
    public void CameraStateIsFalseWhileADeadWorldOrTheForgeShows()
    {
        CameraB camera = Build<CameraB>("CameraPlayer");

        Frames();
        Assert.True(camera.CameraState);
        // The forge counts like the four dead worlds; each view shows alone for a frame, and
        // CameraState must go false, then back to true once it hides.
        foreach (GameObject view in new[] { camera.SoeurUG, camera.SoldatUG, camera.EsclaveUG, camera.ForgeronUG, camera.Forge })
        {
            view.SetActive(true);
            Frames();
            Assert.False(camera.CameraState);
            view.SetActive(false);
            Frames();
            Assert.True(camera.CameraState);
        }
    }

    [Fact]
    public void ZoneLeavesOnlyItsLightOn()
    {
        GodScript god = Build<GodScript>("Light1", "Light2", "Light3");
        GameObject[] lights = { god.Light1, god.Light2, god.Light3 };

        // Zones 1, 2 and 3 light Light1, Light2 and Light3, and zone 4 also lights Light3. The
        // zones run out of order so each check proves the other lights were turned off.
        foreach ((string zone, int lit) in new[] { ("2", 1), ("1", 0), ("3", 2), ("4", 2) })
        {
            GameObject inside = Touch(god, zone);
            Frames();
            Assert.Equal(lights.Select((o, i) => i == lit), lights.Select(o => o.activeSelf));
            Leave(inside);
        }
    }

    [Fact]
    public void MausoleumChangesOnceSolvedAndLoadsItsScene()
    {
        Mausolee mausolee = Build<Mausolee>();

        Frames();
        Shown(true, mausolee.MurAV, mausolee.RideauAV);
        Shown(false, mausolee.MurAP, mausolee.RideauAP);
        mausolee.FinEgnime.SetActive(true);
        Frames();
        Shown(false, mausolee.MurAV, mausolee.RideauAV);
        Shown(true, mausolee.MurAP, mausolee.RideauAP);
        // Touching a Mausolet object must load the Mausolet scene within a frame, replacing the
        // Test scene each test starts from.
        Touch(mausolee, "Mausolet");
        Frames();
        Assert.Equal("Mausolet", SceneManager.GetActiveScene().name);
    }
}
