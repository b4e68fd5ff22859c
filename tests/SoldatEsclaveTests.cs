/*
 * Checks the soldier and slave puzzles: the sword animation and pickup at the statue, the
 * soldier's sword swap and where the sword can be dropped. It also checks the note and key that
 * swap dialogues, the broken-key dialogue flags, and the blacksmith and name board waiting for
 * each character to be seen. Timed changes are bracketed by pairs of Wait calls, one just before
 * and one just after the moment each change is expected.
 */
using UnityEngine;
using Xunit;

public class SoldatEsclaveTests : SceneTest
{
    [Fact]
    public void SwordAnimatesAtTheStatueAndIsPickedUp()
    {
        EpeeSoldat sword = Build<EpeeSoldat>();
        // fin is set and the sound disabled so the test can see E at the statue turn the sound
        // back on.
        sword.fin = true;
        sword.ShingEpee.enabled = false;
        GameObject statue = Touch(sword, "Statue");

        Tap(KeyCode.E);
        // Counting from after the tap, EpeeAnim must still be hidden at 2.3 s and shown by 2.6 s,
        // and EpeeFinal hidden at 4.2 s and shown by 4.7 s; after the pickup, it must be gone
        // within 2.2 s.
        Wait(2.3f);
        Shown(false, sword.EpeeAnim);
        Wait(0.3f);
        Shown(true, sword.EpeeAnim);
        Shown(false, sword.EpeeTrue);
        Assert.True(sword.ShingEpee.enabled);
        Wait(1.6f);
        Shown(false, sword.EpeeFinal);
        Wait(0.5f);
        Shown(true, sword.EpeeFinal);
        Leave(statue);
        Touch(sword, "Epee");
        Frames();
        Shown(true, sword.EpeeUI, sword.Brique);
        Wait(2.2f);
        Shown(false, sword.EpeeFinal);
    }

    [Fact]
    public void SoldierSwapsTheSwordThenTurnsItsColliderOn()
    {
        Soldat soldier = Build<Soldat>("Epee1");
        soldier.fin = true;
        // Counting from after the tap, Epee1 still shows at 1.8 s and gives way to EpeeSoldat by
        // 2.0 s; the collider stays off at 3.9 s and must be on by 4.1 s.
        soldier.EpeeCollider.enabled = false;
        GameObject statue = Touch(soldier, "Statue");

        Tap(KeyCode.E);
        Wait(1.8f);
        Shown(true, soldier.Epee1);
        Wait(0.2f);
        Shown(false, soldier.Epee1);
        Shown(true, soldier.EpeeSoldat);
        Wait(1.9f);
        Assert.False(soldier.EpeeCollider.enabled);
        Wait(0.2f);
        Assert.True(soldier.EpeeCollider.enabled);
        Leave(statue);
        // Picking up the sword hides the soldier's copy and shows the UI and brick; 2.3 s later
        // the brick must have given way to BriqueEpeeF.
        Touch(soldier, "Epee");
        Frames();
        Shown(false, soldier.EpeeSoldat);
        Shown(true, soldier.EpeeUI, soldier.BriqueEpee);
        Wait(2.3f);
        Shown(false, soldier.BriqueEpee);
        Shown(true, soldier.BriqueEpeeF);
    }

    [Fact]
    public void SwordDropsOnlyNearTheSoldierOrWithTheCamera()
    {
        // Three drops are built: one with nothing near, one touching a Soldat object, and one with
        // Camera shown and touching the player. Only the first must keep the sword in the UI and
        // leave the fallen sword, button and sound off.
        Soldat2 elsewhere = Build<Soldat2>("EpeeUI");
        Soldat2 near = Build<Soldat2>("EpeeUI");
        Soldat2 camera = Build<Soldat2>("EpeeUI", "Camera");
        Touch(near, "Soldat");
        Touch(camera, "Player");

        // One frame runs first so the touches take effect before CompleteEpee is called directly.
        Frames();
        foreach (Soldat2 drop in new[] { elsewhere, near, camera })
        {
            drop.Shongepee.enabled = false;
            drop.CompleteEpee();
            bool drops = drop != elsewhere;
            Shown(drops, drop.EpeeTombe, drop.CompleteButton);
            Shown(!drops, drop.EpeeUI);
            Assert.Equal(drops, drop.Shongepee.enabled);
        }
    }

    [Fact]
    public void SeenNoteSwapsInTheSoldiersNamedDialogue()
    {
        // Only DialogueSoldatS starts shown; the first tap must leave DialogueSoldat hidden, and
        // after Note shows for one frame, even once hidden again, the second tap must swap the
        // two.
        Partition partition = Build<Partition>("DialogueSoldatS");
        Touch(partition, "SoldatUG");

        Tap(KeyCode.E);
        Shown(false, partition.DialogueSoldat);
        partition.Note.SetActive(true);
        Frames();
        partition.Note.SetActive(false);
        Tap(KeyCode.E);
        Shown(true, partition.DialogueSoldat);
        Shown(false, partition.DialogueSoldatS);
    }

    [Fact]
    public void KeyIsTakenAndChangesTheSoldiersDialogues()
    {
        CleEsclave key = Build<CleEsclave>();
        // While the soldier touches, the key and DialogueS show; once the Clé pickup sets
        // CleRecup, the same soldier object moved back must bring up DialogueA instead.
        GameObject soldier = Touch(key, "SoldatUG");

        Frames();
        Shown(true, key.Cle, key.DialogueS);
        Shown(false, key.DialogueA);
        Leave(soldier);
        GameObject cle = Touch(key, "Clé");
        Frames();
        Shown(false, key.Cle);
        Shown(true, key.CleInventaire, key.BriqueCle);
        Assert.True(key.CleRecup);
        Leave(cle);
        soldier.transform.position = key.transform.position;
        Frames();
        Shown(true, key.DialogueA);
        Shown(false, key.DialogueS);
    }

    [Fact]
    public void SoldiersRoomSwapsInTheKeyDialogueOnlyWithTheKey()
    {
        // CleRecup here holds the key script itself; the room's dialogue must switch only after
        // that script sees its own Clé touch, and two frames are allowed for it.
        Cle2 room = Build<Cle2>("DialogueId");
        room.CleRecup = Build<CleEsclave>();
        Touch(room, "ChambreSoldat");

        Frames();
        Shown(true, room.DialogueId);
        Shown(false, room.DialogueCle);
        Touch(room.CleRecup, "Clé");
        Frames(2);
        Shown(false, room.DialogueId);
        Shown(true, room.DialogueCle);
    }

    [Fact]
    public void BrokenKeyDialoguesFollowTheirFlags()
    {
        // SoldatUG shown selects the partition pair and SoeurUG the key pair; each pair keeps its
        // DialogueO one until its flag is set.
        CleCasser casser = Build<CleCasser>("SoldatUG");

        Frames();
        Shown(true, casser.DialogueOPartition);
        Shown(false, casser.DialoguePartition);
        casser.partition = true;
        Frames();
        Shown(false, casser.DialogueOPartition);
        Shown(true, casser.DialoguePartition);
        casser.SoldatUG.SetActive(false);
        casser.SoeurUG.SetActive(true);
        Frames();
        Shown(true, casser.DialogueOCle);
        Shown(false, casser.DialogueCle);
        casser.cle = true;
        Frames();
        Shown(false, casser.DialogueOCle);
        Shown(true, casser.DialogueCle);
    }

    [Fact]
    public void BlacksmithLearnsTradeAndNameThenCompletes()
    {
        Forgeron2 smith = Build<Forgeron2>();
        Touch(smith, "Forgeron");

        // CamForge shown while the blacksmith touches must show BriqueForge and ManagerObjectM;
        // BriqueForge stays past 2.4 s and is gone by 2.6 s.
        smith.CamForge.SetActive(true);
        Frames(2);
        Shown(true, smith.BriqueForge, smith.ManagerObjectM);
        Shown(false, smith.ManagerObjectN);
        Wait(2.4f);
        Shown(true, smith.BriqueForge);
        Wait(0.2f);
        Shown(false, smith.BriqueForge);
        // Each camera shows for a single frame, so the flags must be remembered; BriqueNom must
        // not show before the last one, then must hide within 2.6 s.
        foreach (GameObject camera in new[] { smith.CamEsclave, smith.CamSoldat, smith.CamSoeur })
        {
            Shown(false, smith.BriqueNom);
            camera.SetActive(true);
            Frames();
            camera.SetActive(false);
        }
        Assert.True(smith.Soldat && smith.Soeur && smith.Guenelia);
        Frames();
        Shown(true, smith.BriqueNom, smith.ManagerObjectN);
        Wait(2.6f);
        Shown(false, smith.BriqueNom);
        // Complete needs both Metier and Nom; Metier alone leaves it hidden.
        smith.Metier.SetActive(true);
        Frames();
        Shown(false, smith.Complete);
        smith.Nom.SetActive(true);
        Frames();
        Shown(true, smith.Complete);
    }

    [Fact]
    public void NameShowsOnceEachCharacterWasSeen()
    {
        ForgeronWB board = Build<ForgeronWB>();

        // Each character object shows for one frame only, so the board must remember it; Nom stays
        // hidden until all three were seen.
        foreach (GameObject seen in new[] { board.Esclave, board.Soldat, board.Soeur })
        {
            Frames();
            Shown(false, board.Nom);
            seen.SetActive(true);
            Frames();
            seen.SetActive(false);
        }
        Shown(true, board.Nom);
    }
}
