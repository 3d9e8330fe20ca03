using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The host: loads the splash scene and turns typed lines into frames and the player's mouse and
/// clicks, until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("Splash");
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Console.Write(Run(line));
        }
    }

    /// <summary>Runs one command line and gives back what it prints.</summary>
    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                    for (float time = 0; time < seconds && !Engine.QuitRequested; time += 1 / 30f)
                    {
                        Engine.Frame(1 / 30f);
                    }
                    return "";
                case "look":
                    var screen = new StringBuilder("Scene: " + SceneManager.GetActiveScene().name + "\n");
                    Print(SceneManager.GetActiveScene().GetRootGameObjects().Select(root => root.transform).ToList(), "", screen);
                    return screen.ToString();
                case "press" when words.Length > 1:
                    return Press(words[1], string.Join(' ', words.Skip(2)));
                case "drag" when words.Length == 3:
                    var board = Object.FindObjectOfType<GameManager>()?._boardTokens;
                    int socket = int.TryParse(words[2], out int index) && board != null && index >= 0 && index < board.Length ? index : -1;
                    return socket < 0 ? $"No socket {words[2]} on the board.\n" : Hand(words[1], token => Pointer.Drag(token, (Component)board[socket]));
                case "flip" when words.Length == 2:
                    return Hand(words[1], Pointer.RightClick);
                case "hover" when words.Length == 2:
                    return Hand(words[1], Pointer.Enter);
                case "leave" when words.Length == 2:
                    return Hand(words[1], Pointer.Exit);
                case "button" when words.Length is 3 or 4:
                    return Button(words[1], words[2], words.ElementAtOrDefault(3));
                case "load" when words.Length == 2:
                    SceneManager.LoadScene(words[1]);
                    return "";
            }
            return $"Unknown command: {line}\n";
        }
        catch (Exception exception)
        {
            return $"Error: {exception.Message}\n";
        }
    }

    /// <summary>
    /// A button by its name, or a slider or toggle by its name with a value, as the scene wires it.
    /// </summary>
    static string Press(string name, string value)
    {
        var control = GameObject.Find(value.Length > 0 ? name + " " + value : name);
        if (control != null && control.GetComponent<Button>() is Button button)
        {
            button.onClick.Invoke();
            return "";
        }
        control = GameObject.Find(name);
        if (control != null && control.GetComponent<Slider>() is Slider slider && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
        {
            slider.value = number;
            return "";
        }
        if (control != null && control.GetComponent<Toggle>() is Toggle toggle)
        {
            toggle.isOn = !toggle.isOn;
            return "";
        }
        return $"No control {(name + " " + value).Trim()} in the scene.\n";
    }

    static string Hand(string index, Func<TokenUI, bool> pointer)
    {
        var token = Object.FindObjectOfType<GameManager>() && int.TryParse(index, out int i) ? Pointer.HandToken(i) : null;
        if (token == null)
        {
            return $"No token {index} in the active hand.\n";
        }
        return pointer(token) ? "" : "The hand does not take the pointer now.\n";
    }

    /// <summary>
    /// What the inspector's [Button] does: calls a method of a component on the named object, or of
    /// a token asset, with the object named by the argument.
    /// </summary>
    static string Button(string objectName, string methodName, string argumentName)
    {
        var found = GameObject.Find(objectName);
        object[] targets = found != null ? found.GetComponents<Component>() : Object.FindObjectOfType<GameManager>()?._avilableTokens.Where(token => token.name == objectName).ToArray() ?? new object[0];
        var argument = argumentName == null ? null : GameObject.Find(argumentName);
        foreach (var target in targets)
        {
            var method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && (argumentName == null) == (method.GetParameters().Length == 0) && (argumentName == null || argument != null))
            {
                var type = method.GetParameters().FirstOrDefault()?.ParameterType;
                method.Invoke(target, type == null ? null : new object[] { type == typeof(GameObject) ? argument : argument.GetComponent(type) });
                return "";
            }
        }
        return $"No {methodName} on {objectName}{(argumentName == null ? "" : " with " + argumentName)} in the scene.\n";
    }

    /// <summary>
    /// Each active object that shows something, under its parent; more than 20 side by side made
    /// from one prefab are one line.
    /// </summary>
    static bool Print(List<Transform> objects, string indent, StringBuilder screen)
    {
        bool printed = false;
        for (int i = 0; i < objects.Count; i++)
        {
            var gameObject = objects[i].gameObject;
            int same = objects.Skip(i).TakeWhile(other => other.gameObject.name == gameObject.name).Count();
            if (!gameObject.activeSelf)
            {
                continue;
            }
            if (same > 20 && gameObject.name.EndsWith("(Clone)"))
            {
                screen.Append($"{indent}{gameObject.name} x{same}{Shows(gameObject)}\n");
                i += same - 1;
                printed = true;
                continue;
            }
            var children = new StringBuilder();
            var shows = Shows(gameObject);
            if (Print(Enumerable.Range(0, objects[i].childCount).Select(objects[i].GetChild).ToList(), indent + "  ", children) || shows.Length > 0)
            {
                screen.Append($"{indent}{gameObject.name}{shows}\n{children}");
                printed = true;
            }
        }
        return printed;
    }

    static string Shows(GameObject gameObject)
    {
        var shows = new StringBuilder();
        foreach (var component in gameObject.GetComponents<Component>())
        {
            switch (component)
            {
                case TextMeshProUGUI text when !string.IsNullOrEmpty(text.text):
                    shows.Append($" text \"{text.text.Replace("\n", "\\n")}\"");
                    break;
                case Image image when image.sprite != null:
                    shows.Append($" image {image.sprite.name}");
                    break;
                case CanvasGroup group:
                    shows.Append($" alpha {group.alpha:0.##}");
                    break;
                case AudioSource source when source.isPlaying:
                    shows.Append($" playing {source.clip?.name} pitch {source.pitch:0.##} volume {source.volume:0.##}");
                    break;
                case Renderer renderer:
                    shows.Append((renderer as SpriteRenderer)?.sprite is Sprite sprite ? $" sprite {sprite.name}" : "").Append($" at {renderer.transform.position}");
                    break;
                case IBoardToken socket:
                    var block = new MaterialPropertyBlock();
                    component.GetComponentsInChildren<SpriteRenderer>().Last().GetPropertyBlock(block);
                    shows.Append(socket.IsFound ? " found" : " open");
                    foreach (var property in new[] { "_Fade", "_Saturation", "_Boost", "_Flipped" })
                    {
                        shows.Append($" {property} {block.GetFloat(property):0.##}");
                    }
                    shows.Append(block.GetFloat("_Fade") > 0 ? $" token \"{socket.Info._name}\"" : "");
                    break;
            }
        }
        return shows.ToString();
    }
}
