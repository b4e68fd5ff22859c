/*
 * Covers the sister's flower puzzle: taking each coloured flower, putting the carried one on the
 * forge, and dyeing it with the colour buttons. It also covers colouring the tower floor by floor
 * and the tower's back, complete and retour controls. Tests move tagged objects into and out of
 * contact with Touch and Leave and check what shows one frame later.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SoeurTests : SceneTest
{
    [Fact]
    public void FlowersAreTakenAndDyedAtTheForge()
    {
        EgnimeSoeur puzzle = Build<EgnimeSoeur>();
        Frames();

        // Each flower is touched and left before the next, so a pickup must hide only its own
        // flower and show its forge slot, UI icon and brick.
        foreach ((string tag, GameObject flower, GameObject[] taken) in new[]
        {
            ("FleurVert", puzzle.FleurVert, new[] { puzzle.ForgeVert, puzzle.FleurVertUI, puzzle.BriqueV }),
            ("FleurBleu", puzzle.FleurBleu, new[] { puzzle.ForgeBleu, puzzle.FleurBleuUI, puzzle.BriqueB }),
            ("FleurRouge", puzzle.FleurRouge, new[] { puzzle.ForgeRouge, puzzle.FleurRougeUI, puzzle.BriqueR }),
            ("FleurJaune", puzzle.FleurJaune, new[] { puzzle.ForgeJaune, puzzle.FleurJauneUI, puzzle.BriqueJ }),
        })
        {
            Shown(true, flower);
            GameObject touched = Touch(puzzle, tag);
            Frames();
            Shown(false, flower);
            Shown(true, taken);
            Leave(touched);
            Frames();
        }
        // Tap holds E for one frame at the forge; the flower canvas must open, then close again
        // once the forge object is moved away.
        GameObject forge = Touch(puzzle, "Forge");
        Tap(KeyCode.E);
        Shown(true, puzzle.CanvasFleurs);
        Leave(forge);
        Frames();
        Shown(false, puzzle.CanvasFleurs);

        // FleureDoree is the button paired with the yellow forge slot ForgeJaune and the dye
        // TeintureJ.
        foreach ((Action button, GameObject onForge, GameObject dye) in new[]
        {
            ((Action)puzzle.FleureVert, puzzle.ForgeVert, puzzle.TeintureV), (puzzle.FleureBleu, puzzle.ForgeBleu, puzzle.TeintureB),
            (puzzle.FleureRouge, puzzle.ForgeRouge, puzzle.TeintureR), (puzzle.FleureDoree, puzzle.ForgeJaune, puzzle.TeintureJ),
        })
        {
            button();
            Shown(false, onForge);
            Shown(true, dye);
        }
    }

    [Fact]
    public void CarriedFlowerGoesOnTheForgeAndAFreeHandTakesTheNext()
    {
        // forge() is called before any flower is touched; RuleTests shows a Fleurs without it
        // keeping the flower in hand at the forge.
        Fleurs hand = Build<Fleurs>();
        hand.forge();
        Frames();
        Shown(false, hand.Tige);

        GameObject green = Touch(hand, "FleurVert");
        Frames();
        Shown(true, hand.Vert);
        Shown(false, hand.FleurVert, hand.MainPrise);
        Leave(green);
        // With green already held, touching blue must show MainPrise and leave FleurBleu in place
        // rather than switching to Bleu.
        GameObject blue = Touch(hand, "FleurBleu");
        Frames();
        Shown(true, hand.MainPrise, hand.FleurBleu);
        Shown(false, hand.Bleu);
        Leave(blue);
        GameObject forge = Touch(hand, "Forge");
        Frames();
        Shown(false, hand.Vert);
        Shown(true, hand.ForgeVert);
        Leave(forge);
        Frames();
        // The same blue object is moved back, so the hand freed by putting green on the forge must
        // now take it.
        blue.transform.position = hand.transform.position;
        Frames();
        Shown(true, hand.Bleu);
        Shown(false, hand.FleurBleu);
    }

    [Fact]
    public void ColourButtonsShowOnceTheirDyeExists()
    {
        ForgeSoeur forge = Build<ForgeSoeur>();

        // Each dye is switched on in turn and stays on, so the hidden check before it proves each
        // button waits for its own dye, not for an earlier one.
        foreach ((GameObject dye, GameObject button) in new[] { (forge.VertT, forge.VertB), (forge.BleuT, forge.BleuB), (forge.RougeT, forge.RougeB), (forge.JauneT, forge.JauneB) })
        {
            Frames();
            Shown(false, button);
            dye.SetActive(true);
            Frames();
            Shown(true, button);
        }
    }

    [Fact]
    public void ColoursGoOnTheCurrentFloorOnly()
    {
        Couleur tower = Build<Couleur>();
        var colours = new (Action teinte, GameObject button, GameObject[] floors)[]
        {
            (tower.TeinteVert, tower.VertB, new[] { tower.Vert1, tower.Vert2, tower.Vert3, tower.Vert4 }),
            (tower.TeinteBleu, tower.BleuB, new[] { tower.Bleu1, tower.Bleu2, tower.Bleu3, tower.Bleu4 }),
            (tower.TeinteRouge, tower.RougeB, new[] { tower.Rouge1, tower.Rouge2, tower.Rouge3, tower.Rouge4 }),
            (tower.TeinteJaune, tower.JauneB, new[] { tower.Jaune1, tower.Jaune2, tower.Jaune3, tower.Jaune4 }),
        };

        // floor runs 0 to 5 with Clique after each pass, so 0 and 5 test the out-of-range case. At
        // floor 2, only the second object of each colour must show and the button must hide; at 0
        // or 5, nothing shows and the button stays.
        for (int floor = 0; floor <= 5; floor++)
        {
            foreach ((Action teinte, GameObject button, GameObject[] floors) in colours)
            {
                button.SetActive(true);
                teinte();
                Assert.Equal(floors.Select((o, i) => i == floor - 1), floors.Select(o => o.activeSelf));
                Assert.Equal(floor < 1 || floor > 4, button.activeSelf);
                // Each colour's floors are cleared so the next pass starts with no colour shown.
                Array.ForEach(floors, o => o.SetActive(false));
            }
            tower.Clique();
        }

        // The canvas needs both the sister's touch and CamSoeur shown; the touch alone leaves it
        // hidden.
        GameObject sister = Touch(tower, "Soeur");
        Frames();
        Shown(false, tower.CanvasTeinte);
        tower.CamSoeur.SetActive(true);
        Frames();
        Shown(true, tower.CanvasTeinte);
    }

    [Fact]
    public void TowerShowsBackThenCompleteAndRetourClearsIt()
    {
        RetourComplete tower = Build<RetourComplete>();
        tower.couleur = Build<Couleur>();
        // Etage starts at 4 so the reset to 0 by Retour can be seen.
        tower.couleur.Etage = 4;
        GameObject[] all = { tower.V1, tower.V2, tower.V3, tower.V4, tower.B1, tower.B2, tower.B3, tower.B4, tower.R1, tower.R2, tower.R3, tower.R4, tower.J1, tower.J2, tower.J3, tower.J4 };

        // R4 alone must show Retour but not Complete. V1, B2, R3 and J4 together, one colour per
        // floor, must show Complete and hide Retour.
        tower.R4.SetActive(true);
        Frames();
        Shown(true, tower.RetourButton);
        Shown(false, tower.CompleteButton);
        tower.R4.SetActive(false);
        Array.ForEach(new[] { tower.V1, tower.B2, tower.R3, tower.J4 }, o => o.SetActive(true));
        Frames();
        Shown(true, tower.CompleteButton);
        Shown(false, tower.RetourButton);
        // Retour is called directly, with no frame after it, and must hide all sixteen floor
        // objects and reset Etage at once.
        tower.Retour();
        Shown(false, all);
        Assert.Equal(0, tower.couleur.Etage);
    }
}
