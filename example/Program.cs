// The example: it does what the menu's and the first room's scenes and a player would do, with the real
// scripts of src/ on the stand-in of the engine (stubs/). One command a line: a key to hold for half a
// second (Z Q S D, Up Down Left Right, E, A), a button to click (play, quit, and the book's next, back,
// option, optionback, close, loupe), or a number of seconds to let pass.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Maps each lower-case command word to its Button in the current scene. It is emptied and
    /// refilled by Build on every scene change.
    /// </summary>
    static readonly Dictionary<string, Button> Buttons = new Dictionary<string, Button>();
    /// <summary>
    /// This is the scene whose objects were last made. Main compares it with the active scene after
    /// each command to notice that a load has emptied the world.
    /// </summary>
    static string Built;
    static GameObject Player;
    static bool Quit;

    static void Main()
    {
        // Quitting sets the flag, so the loop stops after the quit button as well as at the end of
        // input, when ReadLine gives null.
        Application.quitting += () => Quit = true;
        SceneManager.LoadScene("Menu");
        // The loop starts with an empty line so the menu is built and printed before any input is
        // read.
        for (string line = ""; line != null && !Quit; line = Console.ReadLine())
        {
            Do(line.Trim());
            if (Built != SceneManager.GetActiveScene().name)
            {
                Build(SceneManager.GetActiveScene().name);
                // One frame after building lets every new script run Start before the next
                // command.
                Engine.Frame(0.02f);
            }
            string active = string.Join(", ", Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.name));
            Console.WriteLine($"{Built} | player {Player?.transform.position.ToString() ?? "-"} | {active}");
        }
    }

    static void Do(string command)
    {
        // Button words are tried first and matched in lower case. Any other text then has to parse
        // as seconds or a key.
        if (Buttons.TryGetValue(command.ToLowerInvariant(), out Button button))
        {
            button.OnPointerClick(new PointerEventData());
            Engine.Frame(0.02f);
        }
        else if (float.TryParse(command, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Engine.Run(seconds);
        }
        else if (Enum.TryParse(command, true, out KeyCode key) || Enum.TryParse(command + "Arrow", true, out key))
        {
            // The key is held for 25 frames, then released. One more frame follows so scripts see
            // it come up.
            Input.Press(key);
            Engine.Run(0.5f);
            Input.Release(key);
            Engine.Frame(0.02f);
        }
        else if (command != "")
        {
            Console.WriteLine($"unknown command: {command}");
        }
    }

    static void Build(string scene)
    {
        // Old buttons belong to the emptied world, so the table is cleared. The loadScene object
        // is made in every scene so "quit" always works.
        Built = scene;
        Buttons.Clear();
        Player = null;
        loadScene menu = new GameObject("Menu").AddComponent<loadScene>();
        AddButton("quit", menu.gameObject, menu.Quitter);
        if (scene == "Menu")
        {
            AddButton("play", menu.gameObject, menu.PlayLoading);
            MarquePage cover = new GameObject("Cover").AddComponent<MarquePage>();
            cover.LGB = Hidden("LGB");
            cover.EPI = Hidden("EPI");
            cover.THT = Hidden("THT");
            cover.Cla = Hidden("Cla");
            cover.Sol = Hidden("Sol");
            cover.Soe = Hidden("Soe");
            cover.For = Hidden("For");
            cover.Esc = Hidden("Esc");
            cover.Sen = Hidden("Sen");
        }
        if (scene == "Game")
        {
            Player = new GameObject("Player") { tag = "Player" };
            // A Collider has a default radius of 0.5. With the table at z 0.8, the gap of 0.8 is
            // under the summed 1.0, so the player touches the table from its first frame.
            Player.AddComponent<Collider>();
            Player.AddComponent<Animator>();
            PlayerMouve mouve = Player.AddComponent<PlayerMouve>();
            mouve.speed = 4;
            PlayerStop stop = Player.AddComponent<PlayerStop>();
            stop.PlayerManager = Hidden("PlayerManager");
            stop.playerMouve = mouve;
            // PlayerStop and AnimationPlayer share one PlayerManager object.
            Player.AddComponent<AnimationPlayer>().PlayerManager = stop.PlayerManager;
            Player.AddComponent<Inventory>().Inventaire = Hidden("Inventaire");
            CamFollow camera = new GameObject("Camera").AddComponent<CamFollow>();
            camera.Target = Player.transform;
            camera.Offset = new Vector3(0, 6, -8);

            GameObject table = new GameObject("Table");
            table.transform.position = new Vector3(0, 0, 0.8f);
            table.AddComponent<Collider>();
            Ouverture book = table.AddComponent<Ouverture>();
            book.Livre = Hidden("Livre");
            // Page1 alone is created shown, so the book opens on its first page.
            book.Page1 = new GameObject("Page1");
            book.Page2 = Hidden("Page2");
            book.Page3 = Hidden("Page3");
            book.PressE = Hidden("PressE");
            book.Dialogue = Hidden("Dialogue");
            table.AddComponent<Press_E>().Canvas = book.PressE;
            // Each button sits on the page it belongs to, and a button clicks only while its
            // object is active. So "next" works only while Page1 is shown, "back" and "option"
            // only on Page2, and so on.
            AddButton("next", book.Page1, book.pagesNext);
            AddButton("back", book.Page2, book.pagesNextRetour);
            AddButton("option", book.Page2, book.pageNextOption);
            AddButton("optionback", book.Page3, book.pageNextOptionRetour);
            AddButton("close", book.Livre, book.LivreRetour);
            AddButton("loupe", book.Livre, book.loupe);
        }
    }

    static GameObject Hidden(string name)
    {
        // The object is hidden before any script is added to it, so those scripts get no Awake
        // until it is shown.
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    static void AddButton(string name, GameObject on, UnityAction handler)
    {
        // Reusing a name replaces the table entry, but each call still adds a new Button to the
        // object.
        Buttons[name] = on.AddComponent<Button>();
        Buttons[name].onClick.AddListener(handler);
    }
}
