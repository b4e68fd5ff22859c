/*
 * Drives the photo app through one long scenario, and each step builds on the state the previous
 * one left, so the order matters. It covers the senator intro dismissed with E, buttons that show
 * only while a tagged object touches the app, C toggling a character's picture, and per-character
 * buttons toggling image and text. It also covers completion handing control back to the player's
 * body and camera, and Outils hiding while a dead world shows.
 */
using System;
using UnityEngine;
using Xunit;

public class PhotoTests : SceneTest
{
    [Fact]
    public void PhotoAppShowsPhotosNearWhatItShoots()
    {
        // Build shows only these three fields; every other GameObject field, including each button
        // and image checked below, starts hidden, so each true assertion proves the app switched
        // it on.
        AppPhoto app = Build<AppPhoto>("Senateur", "CamPlayer", "CorpsPlayer");
        GameObject senator = Touch(app, "Senateur");

        Frames();
        Shown(true, app.Outils);
        // E is held while SenateurImage shows for a frame, then released; the manager must be up
        // after release, and the senator gone once the image is hidden.
        Input.Press(KeyCode.E);
        app.SenateurImage.SetActive(true);
        Frames();
        Input.Release(KeyCode.E);
        Shown(true, app.pLayerManager);
        app.SenateurImage.SetActive(false);
        Frames();
        Shown(false, app.Senateur, app.pLayerManager);
        Shown(true, app.AppareilPhoto, app.Loupe);
        // Leave moves the touching object to y -1000, so the loop below starts with nothing near
        // the app.
        Leave(senator);

        // Each tagged object is touched alone: its button must show a frame later and hide a frame
        // after Leave; note that Statue is paired with ButtonGuerrier.
        foreach ((string tag, GameObject button) in new[]
        {
            ("Soldat", app.ButtonSoldat), ("Soeur", app.ButtonSoeur), ("Forgeron", app.ButtonForgeron),
            ("Esclave", app.ButtonEsclave), ("Forge", app.ButtonForge), ("Statue", app.ButtonGuerrier),
        })
        {
            GameObject near = Touch(app, tag);
            Frames();
            Shown(true, button);
            Leave(near);
            Frames();
            Shown(false, button);
        }

        GameObject soldier = Touch(app, "Soldat");
        Frames();
        Tap(KeyCode.C);
        Shown(true, app.ImageSoldat, app.TextSoldat);
        Tap(KeyCode.C);
        Shown(false, app.ImageSoldat, app.TextSoldat);
        Leave(soldier);
        // Once the soldier is completed, a further C tap must open pLayerManager and hide the
        // player's body and camera instead of showing the picture.
        app.CompletedSoldat();
        Frames();
        Tap(KeyCode.C);
        Shown(true, app.pLayerManager);
        Shown(false, app.CorpsPlayer, app.CamPlayer);

        foreach ((Action button, GameObject image, GameObject text) in new[]
        {
            ((Action)app.Soldat, app.ImageSoldat, app.TextSoldat), (app.Soeur, app.ImageSoeur, app.TextSoeur),
            (app.Forgeron, app.ImageForgeron, app.TextForgeron), (app.Esclave, app.ImageEsclave, app.TextEsclave),
            (app.Forge, app.ImageForge, app.TextForge), (app.Guerrier, app.ImageGuerrier, app.TextGuerrier),
        })
        {
            button();
            Shown(true, image, text);
            button();
            Shown(false, image, text);
        }

        foreach ((Action open, Action completed, GameObject image, GameObject text) in new[]
        {
            ((Action)app.Soldat, (Action)app.CompletedSoldat, app.ImageSoldat, app.TextSoldat), (app.Soeur, app.CompletedSoeur, app.ImageSoeur, app.TextSoeur),
            (app.Forgeron, app.CompletedForgeron, app.ImageForgeron, app.TextForgeron), (app.Esclave, app.CompletedEsclave, app.ImageEsclave, app.TextEsclave),
        })
        {
            // Photo runs before each open, so each completion starts from the photo state; it must
            // hide the manager, image and text and give back body and camera.
            app.Photo();
            open();
            completed();
            Shown(false, app.pLayerManager, image, text);
            Shown(true, app.CorpsPlayer, app.CamPlayer);
        }

        // Each dead world is switched on alone, hiding Outils on the next frame, and switched off
        // again before the next world.
        foreach (GameObject world in new[] { app.MondeDesMortsSoeur, app.MondeDesMortsSoldat, app.MondeDesMortsForgeron, app.MondeDesMortsEsclave })
        {
            world.SetActive(true);
            Frames();
            Shown(false, app.Outils);
            world.SetActive(false);
            Frames();
            Shown(true, app.Outils);
        }
    }
}
