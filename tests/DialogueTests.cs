using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class DialogueTests : SceneTest
{
    [Fact]
    public void PromptShowsOnEnteringAndHidesOnEOrLeaving()
    {
        Press_E prompt = Build<Press_E>();
        GameObject player = Touch(prompt, "Player");

        // The first frames run Start and then the trigger Enter with the player, which shows the
        // prompt.
        Frames();
        Assert.True(prompt.Canvas.activeSelf);
        Tap(KeyCode.E);
        Assert.False(prompt.Canvas.activeSelf);
        Leave(player);
        Frames();
        // Setting the player onto the prompt's own position gives a gap of 0, under the two
        // default radii of 0.5. So contact starts again, and a fresh Enter shows the prompt once
        // more.
        player.transform.position = prompt.transform.position;
        Frames();
        Assert.True(prompt.Canvas.activeSelf);
        Leave(player);
        Frames();
        Assert.False(prompt.Canvas.activeSelf);
    }

    [Fact]
    public void CameraButtonAnimatesNearWhatCanBeShot()
    {
        AnimPhoto photo = Build<AnimPhoto>();
        Frames();

        // Every tag that can be shot turns the T button on while touching and back off after
        // leaving. The Player tag below leaves F showing.
        foreach (string tag in new[] { "Soeur", "Esclave", "Forgeron", "Soldat", "Forge", "Livre", "Aller" })
        {
            GameObject near = Touch(photo, tag);
            Frames();
            Assert.True(photo.AnimButtonT.activeSelf && !photo.AnimButtonF.activeSelf, tag);
            Leave(near);
            Frames();
            Assert.True(!photo.AnimButtonT.activeSelf && photo.AnimButtonF.activeSelf, tag);
        }
        Touch(photo, "Player");
        Frames();
        Assert.True(!photo.AnimButtonT.activeSelf && photo.AnimButtonF.activeSelf);
    }

    [Fact]
    public void EOpensTheLivingsDialogue()
    {
        DialogueVivant living = Build<DialogueVivant>();
        Touch(living, "Player");

        Frames();
        Assert.False(living.dialogue.activeSelf);
        Tap(KeyCode.E);
        Assert.True(living.dialogue.activeSelf);
    }

    [Fact]
    public void DialogueTypesLinesAndFreesThePlayerAfterTheLast()
    {
        Dialogue dialogue = Build<Dialogue>("Re");
        dialogue.Lines = new[] { "Salut", "Adieu" };
        // With TextSpeed 1, letters come about one a second. The first frames show "S", and 1.1 s
        // later it is "Sa". One E finishes the line and the next E starts "Adieu" at "A". An E on
        // a finished last line hides Re and PlayerManager.
        dialogue.TextSpeed = 1;

        Frames();
        Assert.Equal("S", dialogue.TextComponent.text);
        Assert.True(dialogue.PlayerManager.activeSelf);
        Wait(1.1f);
        Assert.Equal("Sa", dialogue.TextComponent.text);
        Tap(KeyCode.E);
        Assert.Equal("Salut", dialogue.TextComponent.text);
        Tap(KeyCode.E);
        Assert.Equal("A", dialogue.TextComponent.text);
        Tap(KeyCode.E);
        Assert.Equal("Adieu", dialogue.TextComponent.text);
        Assert.True(dialogue.Re.activeSelf && dialogue.PlayerManager.activeSelf);
        Tap(KeyCode.E);
        Assert.False(dialogue.Re.activeSelf || dialogue.PlayerManager.activeSelf);
    }

    [Fact]
    public void DialogueWithCamStateKeepsThePlayerHeld()
    {
        Dialogue dialogue = Build<Dialogue>("Re");
        dialogue.Lines = new[] { "Oui" };
        // With a camState set, the end of the dialogue hides Re but leaves PlayerManager active.
        dialogue.camState = Build<CameraB>();

        Frames();
        Tap(KeyCode.E);
        Tap(KeyCode.E);
        Assert.False(dialogue.Re.activeSelf);
        Assert.True(dialogue.PlayerManager.activeSelf);
    }

    [Fact]
    public void ThoughtOpensItsDialogueOnceWhenFirstShown()
    {
        PenseEPI thought = Build<PenseEPI>();
        // The thought is hidden before its first frame. Showing it opens the dialogue once, and a
        // dialogue closed afterwards stays closed while the thought is still shown.
        thought.gameObject.SetActive(false);

        Frames();
        Assert.False(thought.Dialogue.activeSelf);
        thought.gameObject.SetActive(true);
        Frames();
        Assert.True(thought.Dialogue.activeSelf);
        thought.Dialogue.SetActive(false);
        Frames();
        Assert.False(thought.Dialogue.activeSelf);
    }

    [Fact]
    public void MouseOverPrintsEnter()
    {
        Description description = Build<Description>();

        // Log gathers what was written to the console, and Trim drops the line break after
        // "enter".
        Assert.Equal("enter", Log(() => description.gameObject.SendMessage("OnMouseOver")).Trim());
    }

    [Fact]
    public void BugHidesTheSecondTextWhenBothShow()
    {
        Bug bug = Build<Bug>("Text1", "Text2");

        Frames();
        Assert.True(bug.Text1.activeSelf);
        Assert.False(bug.Text2.activeSelf);
    }

    [Fact]
    public void BrickMessageHidesAfter2Point6Seconds()
    {
        Brique brick = Build<Brique>();

        Frames();
        // The brick must still be shown after 2.5 s and gone by 2.7 s. The check is on the brick's
        // own object, not on a child.
        Wait(2.5f);
        Assert.True(brick.gameObject.activeSelf);
        Wait(0.2f);
        Assert.False(brick.gameObject.activeSelf);
    }

    [Fact]
    public void BlacksmithBrickShowsItsTextWithTheCamera()
    {
        BriqueForgeron brick = Build<BriqueForgeron>();

        Frames();
        Assert.False(brick.Text.activeSelf);
        brick.CamForgeron.SetActive(true);
        Frames();
        Assert.True(brick.Text.activeSelf);
    }

    [Fact]
    public void BookOpensTurnsPagesAndCloses()
    {
        Ouverture book = Build<Ouverture>("Page1", "PressE");
        // Before the book is opened, loupe leaves both Dialogue and PressE hidden.
        book.loupe();
        Assert.False(book.Dialogue.activeSelf);
        Assert.False(book.PressE.activeSelf);
        Touch(book, "Player");

        // E while a Player touches the table opens Livre. The page methods then swap pages in
        // pairs: 1 to 2, 2 to 3, and back.
        Tap(KeyCode.E);
        Assert.True(book.Livre.activeSelf);
        book.pagesNext();
        Shown(false, book.Page1);
        Shown(true, book.Page2);
        book.pageNextOption();
        Shown(false, book.Page2);
        Shown(true, book.Page3);
        book.pageNextOptionRetour();
        Shown(true, book.Page2);
        Shown(false, book.Page3);
        book.pagesNextRetour();
        Shown(true, book.Page1);
        Shown(false, book.Page2);
        book.loupe();
        Assert.True(book.Dialogue.activeSelf);
        book.LivreRetour();
        Assert.False(book.Livre.activeSelf);
    }

    [Fact]
    public void DraggedPieceFollowsThePointerAndLogsPoseOnItsSlot()
    {
        GameObject piece = new GameObject("Piece");
        // Adding the RectTransform replaces the piece's Transform, so rect.position is the
        // position its Collider2D is tested at.
        RectTransform rect = piece.AddComponent<RectTransform>();
        piece.AddComponent<Collider2D>();
        Drag1 drag = piece.AddComponent<Drag1>();
        GameObject slot = new GameObject("Slot") { tag = "CaseSoeur" };
        slot.AddComponent<Collider2D>();
        slot.transform.position = new Vector3(30, 40, 0);

        drag.OnBeginDrag(new PointerEventData());
        // A drag delta of (30, 40) moves the piece from the origin onto the slot, where the gap of
        // 0 makes the two colliders touch.
        drag.OnDrag(new PointerEventData { delta = new Vector2(30, 40) });
        Assert.Equal(new Vector3(30, 40, 0), rect.position);
        Assert.DoesNotContain("Pose", Log(() => Frames()));
        Assert.Contains("Pose", Log(() =>
        {
            drag.OnEndDrag(new PointerEventData());
            Frames();
        }));
        // Once the slot loses its CaseSoeur tag, the piece resting on it no longer logs Pose.
        slot.tag = "Untagged";
        Assert.DoesNotContain("Pose", Log(() => Frames()));
    }
}
