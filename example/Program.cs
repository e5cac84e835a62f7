/*
 * Builds a scene-by-scene copy of the game's objects and drives it from standard input. Build
 * fills in each scene's objects and script fields. Main turns each input line into a button click,
 * typed text, key presses or waiting frames. Each frame goes through PlayerLoop.Frame, which loads
 * any scene asked for by calling back into Build. After every line read, Print writes the current
 * objects to standard output as one screen, ended by a blank line.
 */
using System;
using System.Globalization;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: builds each scene's objects as the editor would hold them, turns lines of
/// standard input into clicks, typing and key presses, runs frames and prints the screen.
/// </summary>
public static class Program
{
    /// <summary>
    /// Set by Build whenever a scene is built; Print uses it as the first line of each screen.
    /// </summary>
    static string scene;

    static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // This must be set before the first Frame, which calls buildScene when a load is pending.
        // LoadScene only records the name, so the Menu exists only once Frame has run.
        PlayerLoop.buildScene = Build;
        SceneManager.LoadScene("Menu");
        PlayerLoop.Frame();
        Print();
        // Print is the loop's step, so every line gets a screen, unreadable ones included. The
        // loop ends when input ends.
        for (string line; (line = Console.ReadLine()) != null; Print())
        {
            // The line is split into at most three parts, so typed text keeps its spaces: "type
            // P1_Name Ann Lee" gives words[2] = "Ann Lee".
            string[] words = line.Split(' ', 3);
            // Object names can hold spaces, as in "P1 Blue", so clicks match against everything
            // after the command word. A line with no space gives "".
            string rest = words.Length > 1 ? line.Substring(words[0].Length + 1) : "";
            // For "type", only the first word names the field. Find returns the first object of
            // that name in creation order, or null, which the checks below reject.
            GameObject target = PlayerLoop.objects.Find(obj => obj.name == (words[0] == "type" ? rest.Split(' ')[0] : rest));
            // A word that does not parse becomes None, and the press branch refuses the whole line
            // for it; a bare "press" gives a single empty word and is refused.
            KeyCode[] keys = Array.ConvertAll(rest.Split(' '), key => Enum.TryParse(key, out KeyCode code) ? code : KeyCode.None);
            // A click runs one frame, so a scene load that the click asks for is built and started
            // before the screen is printed.
            if (words[0] == "click" && target?.GetComponent<Button>() != null)
            {
                target.GetComponent<Button>().onClick.Invoke();
                PlayerLoop.Frame();
            }
            else if (words[0] == "type" && target?.GetComponent<TMP_InputField>() != null)
            {
                // Typing runs no frame; the new text is on the very next screen, and "type
                // P1_Name" with no text empties the field.
                target.GetComponent<TMP_InputField>().text = words.Length > 2 ? words[2] : "";
            }
            else if (words[0] == "press" && Array.IndexOf(keys, KeyCode.None) < 0)
            {
                // Frame clears keysDown at its end, so keys count for this one frame only; several
                // keys on one line land in the same frame.
                Input.keysDown.AddRange(keys);
                PlayerLoop.Frame();
            }
            else if (words[0] == "wait" && int.TryParse(rest, out int frames))
            {
                // "wait 0" or a negative count runs no frame but still prints a screen.
                for (int i = 0; i < frames; i++) PlayerLoop.Frame();
            }
            else
            {
                // Errors go to stderr, so that stdout carries only screens.
                Console.Error.WriteLine("Can't read the line: " + line);
            }
        }
    }

    /// <summary>
    /// Prints the scene's objects in the order they were made, with what each one shows.
    /// </summary>
    static void Print()
    {
        StringBuilder screen = new StringBuilder($"scene {scene}\n");
        foreach (GameObject obj in PlayerLoop.objects)
        {
            // Positions print as floats; whole values show with no decimals under the invariant
            // culture, as in "(-17, 2)".
            screen.Append($"{obj.name} ({obj.transform.position.x}, {obj.transform.position.y})");
            // Components print in the order they were added, which fixes strings such as "sprite
            // Red outline 20".
            foreach (Component component in obj.components)
            {
                if (component is TMP_Text text) screen.Append($" \"{text.text}\"");
                if (component is TMP_InputField field) screen.Append($" \"{field.text}\"");
                if (component is SpriteRenderer renderer && renderer.sprite != null) screen.Append($" sprite {renderer.sprite.name}");
                if (component is Image image && image.sprite != null) screen.Append($" sprite {image.sprite.name}");
                if (component is Outline outline) screen.Append($" outline {outline.effectDistance.x}");
            }
            screen.Append('\n');
        }
        // The extra newline leaves a blank line after each screen; ExampleRun.Read stops reading
        // at that blank line.
        Console.Write(screen.Append('\n'));
    }

    /// <summary>
    /// Builds the named scene's objects and fills the scripts' public fields as the inspector would.
    /// </summary>
    static void Build(string sceneName)
    {
        scene = sceneName;
        if (sceneName == "Menu")
        {
            // The four count buttons are stacked at y 4, 2, 0 and -2, and each calls its own
            // handler on Canvas's ChoosePlayers.
            ChoosePlayers choosePlayers = Make("Canvas", 0, 0).AddComponent<ChoosePlayers>();
            Click(Make("1 Player", 0, 4), choosePlayers.on1PlayerButtonClicked);
            Click(Make("2 Players", 0, 2), choosePlayers.on2PlayerButtonClicked);
            Click(Make("3 Players", 0, 0), choosePlayers.on3PlayerButtonClicked);
            Click(Make("4 Players", 0, -2), choosePlayers.on4PlayerButtonClicked);
            GameObject quit = Make("Quit", 0, -4);
            Click(quit, quit.AddComponent<QuitGame>().OnQuit);
        }
        else if (sceneName.EndsWith(" Player Entry Scene"))
        {
            string[] colours = { "Red", "Green", "Blue" };
            TMP_InputField[] fields = new TMP_InputField[4];
            // The row count comes from the leading digit: "3 Player Entry Scene" gives '3' - '0' =
            // 3 rows.
            for (int i = 1; i <= sceneName[0] - '0'; i++)
            {
                // Row x is 10i - 25: -15, -5, 5, 15.
                GameObject row = Make("P" + i + "_Characters", 10 * i - 25, 2);
                CharacterSelectManager characterSelect = row.AddComponent<CharacterSelectManager>();
                characterSelect.characterButtons = new Button[3];
                for (int k = 0; k < 3; k++)
                {
                    // Button x is 10i - 27 + 2k; for player 1 that puts Red at -17, Green at -15
                    // and Blue at -13.
                    GameObject button = Make("P" + i + " " + colours[k], 10 * i - 27 + 2 * k, 2);
                    button.transform.parent = row.transform;
                    button.AddComponent<Image>().sprite = new Sprite { name = colours[k] };
                    // The outline starts at effectDistance 0; a picked button shows 20 in the
                    // tests.
                    button.AddComponent<Outline>();
                    characterSelect.characterButtons[k] = button.AddComponent<Button>();
                }
                // Slots beyond the player count stay null and reach ChangeScene as null fields.
                fields[i - 1] = Make("P" + i + "_Name", 10 * i - 25, -2).AddComponent<TMP_InputField>();
            }
            GameObject play = Make("Play", 0, -6);
            ChangeScene changeScene = play.AddComponent<ChangeScene>();
            changeScene.SceneName = "Game";
            changeScene.play_btn = Click(play, changeScene.OnButtonClick);
            (changeScene.p1, changeScene.p2, changeScene.p3, changeScene.p4) = (fields[0], fields[1], fields[2], fields[3]);
            // Keeps Play's starting (0, -6); the tests see Play at (100000, 0) until every slot is
            // picked, then back here.
            changeScene.playbtn_pos = play.transform.position;
        }
        else if (sceneName == "Game")
        {
            PlayerFormatting playerFormatting = Make("Player Formatting", 0, 0).AddComponent<PlayerFormatting>();
            GameObject segment = Box("Segment", 0, 0, "Obstacle");
            // The prefab leaves the scene list, so it is never printed, updated or collided. Its
            // copies from Instantiate join the list as "Segment(Clone)".
            PlayerLoop.objects.Remove(segment);
            // Four keys per player, in up, down, left, right order: W S A D, arrows, I K J L,
            // keypad 8 5 4 6.
            KeyCode[] keys = { KeyCode.W, KeyCode.S, KeyCode.A, KeyCode.D, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow,
                KeyCode.I, KeyCode.K, KeyCode.J, KeyCode.L, KeyCode.Keypad8, KeyCode.Keypad5, KeyCode.Keypad4, KeyCode.Keypad6 };
            GameObject[] players = new GameObject[4];
            GameObject[] scores = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                // All four snakes are built whatever the count, at (-20, 10), (20, 10), (-20, -10)
                // and (20, -10).
                players[i] = Box("Player " + (i + 1), i % 2 == 0 ? -20 : 20, i < 2 ? 10 : -10, "Player");
                Snake snake = players[i].AddComponent<Snake>();
                snake.sprite = players[i].AddComponent<SpriteRenderer>();
                snake.segmentPrefab = segment.transform;
                snake.initalSize = 3;
                // 0.1 seconds is five of Time's 0.02-second frames.
                snake.delayTime = 0.1f;
                (snake.up_movemnt, snake.down_movemnt, snake.left_movemnt, snake.right_movemnt) = (keys[4 * i], keys[4 * i + 1], keys[4 * i + 2], keys[4 * i + 3]);
                // Score x is 30i - 45: -45, -15, 15, 45.
                scores[i] = Make("P" + (i + 1) + " Score", 30 * i - 45, 17);
                snake.playerScore = scores[i].AddComponent<TextMeshPro>();
            }
            (playerFormatting.p1, playerFormatting.p2, playerFormatting.p3, playerFormatting.p4) = (players[0], players[1], players[2], players[3]);
            (playerFormatting.p1_segment, playerFormatting.p2_segment, playerFormatting.p3_segment, playerFormatting.p4_segment) = (players[0], players[1], players[2], players[3]);
            (playerFormatting.p1_score, playerFormatting.p2_score, playerFormatting.p3_score, playerFormatting.p4_score) = (scores[0], scores[1], scores[2], scores[3]);
            // Each wall is a 1-wide box, so the inner edges sit at x ±29.5 and y ±14.5.
            Box("Top Wall", 0, 15, "Obstacle", 61, 1);
            Box("Bottom Wall", 0, -15, "Obstacle", 61, 1);
            Box("Left Wall", -30, 0, "Obstacle", 1, 31);
            Box("Right Wall", 30, 0, "Obstacle", 1, 31);
            // The 58 by 28 box centred on the origin has bounds -29..29 by -14..14, inside the
            // walls; it is Untagged, unlike the walls.
            BoxCollider2D gridArea = Box("Grid Area", 0, 0, "Untagged", 58, 28).GetComponent<BoxCollider2D>();
            Box("Food", 0, 0, "Food").AddComponent<Food>().gridArea = gridArea;
        }
        else if (sceneName == "End Game")
        {
            GameObject winner = Make("Winner", 0, 2);
            winner.AddComponent<ShowWinner>().TMP_Text = winner.AddComponent<TextMeshPro>();
            GameObject quit = Make("Quit", 0, -2);
            Click(quit, quit.AddComponent<QuitGame>().OnQuit);
        }
    }

    /// <summary>
    /// The GameObject constructor adds the object to PlayerLoop.objects, so creation order is print
    /// order.
    /// </summary>
    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    /// <summary>
    /// Each box is 1 by 1 by default, so boxes on neighbouring whole cells only share an edge and
    /// do not count as overlapping in PlayerLoop.
    /// </summary>
    static GameObject Box(string name, float x, float y, string tag, float width = 1, float height = 1)
    {
        GameObject obj = Make(name, x, y, tag);
        obj.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return obj;
    }

    /// <summary>
    /// Joins the object's button to a click method, as the inspector would.
    /// </summary>
    static Button Click(GameObject obj, Action call)
    {
        Button button = obj.AddComponent<Button>();
        // Listeners add up on the button's delegate; the Button is returned so ChangeScene can
        // hold Play's.
        button.onClick.AddListener(call);
        return button;
    }
}
