// The host's part, as the Unity player.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void RegisterLayouts() => Engine.Layouts = new() { ["0Menu"] = Menu, ["1Lev1"] = Level };

    private static void Menu()
    {
        var play = Add("Play");
        // Fill sets a private field by reflection on the declared type, so a misspelled field name
        // makes GetField return null and SetValue throw.
        play.AddComponent<startGame>().Fill("_playButton", play.AddComponent<Button>());
    }

    private static void Level()
    {
        var basket = Add("Basket", y: -3.5f);
        basket.AddComponent<Collider2D>().size = new(2, 0.6f);
        // The gravityScale 0 and drag 5 set next keep the basket from falling and scale its
        // velocity by 1 - 5 * 0.02 = 0.9 each step at timeScale 1.
        var body = basket.AddComponent<Rigidbody2D>();
        (body.gravityScale, body.drag) = (0, 5);
        // The menu starts inactive, so it stays out of Engine.Active and the printed snapshots
        // until it is activated.
        var movements = basket.AddComponent<Movements>().Fill("_rb", body).Fill("_tf", basket.transform).Fill("_MenuControllerUI", Add("Menu", active: false));
        Add("Bottom", y: -5).AddComponent<Collider2D>().size = new(30, 1);
        Add("Life", "Life");
        Add("Life", "Life");
        Add("Life", "Life");
        // Built with new rather than Add, the fruit never enters Engine.Objects and only serves as
        // the template handed to RandomFruitGenerator.
        var fruit = new GameObject { name = "Fruit", tag = "Prefab" };
        fruit.AddComponent<Rigidbody2D>();
        var catcher = fruit.AddComponent<catched>().Fill("_MScript", movements);
        catcher.countText = Add("Score").AddComponent<TextMeshProUGUI>();
        catcher.gameOver = Add("GameOver", active: false);
        catcher.quitBtn = Add("Quit", active: false);
        Add("Generator", "RFG").AddComponent<RandomFruitGenerator>().Fill("_fruitPrefab", fruit);
    } // Level()

    private static GameObject Add(string name, string tag = null, bool active = true, float y = 0) =>
        GameObject.Instantiate(new GameObject { name = name, tag = tag, activeSelf = active }, new(0, y), Quaternion.identity);

    public static void Main()
    {
        RegisterLayouts();
        SceneManager.LoadScene("0Menu");
        for (string line; !Application.quitting && (line = Console.ReadLine()) != null;)
        {
            var words = line.Split();
            // Each word is tried as a public parameterless method on every active script, so a
            // word that no script defines does nothing.
            Array.ForEach(words, word => Engine.All<MonoBehaviour>().ForEach(script => script.GetType().GetMethod(word)?.Invoke(script, null)));
            // The largest integer word sets the frame count, else 1: "LeftArrow 73" runs 73
            // frames, and an empty line, split into one empty word, runs 1.
            Engine.Run(words, words.Max(word => int.TryParse(word, out int count) ? count : 1));
            Console.WriteLine(string.Join(" ", Engine.Active.Select(o => $"{o.name}({o.transform.position.x:0.0},{o.transform.position.y:0.0})" + string.Concat(o.components.Select(Show)))));
        }
    } // Main()

    private static string Show(Component component) => component switch
    {
        TextMeshProUGUI text => text.text,
        Button { image.color: var (r, g, b) } => $"[{r:0.00},{g:0.00},{b:0.00}]",
        _ => ""
    };
}
