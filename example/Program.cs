// The start: builds the scene, calls Start and Update, hands over input.
using TMPro;
using UnityEngine;
using static MainScene;

Build();
Walk(1);
Walk(0, new Touch(new Vector2(100, 500)));
foreach (var person in new[] { one, one, two, one, one, two })
    Tap(person);
var tutorial = Tutorial(2);
Console.WriteLine($"Language 2: tutorials[{Array.IndexOf(tutorial.tutorials, tutorial.currentTutorial.sprite)}], then {UnityEngine.SceneManagement.SceneManager.loaded}");

public static class MainScene
{
    public static RevisorController controller;
    public static Animator animator;
    public static Rigidbody2D rb;
    public static GameManager gameManager;
    public static TextMeshProUGUI score;
    public static Transform hand;
    public static CharOS one, two;

    public static void Build()
    {
        // GameObject.scene is static, so clearing it lets Build run again, as each test does,
        // without leftover objects receiving messages; the static fields below are simply
        // overwritten.
        GameObject.scene.Clear();
        // Created first, so FindGameObjectWithTag("GameManager") returns it; it gets a
        // LineRenderer because GameManager.Update draws into one on its own object.
        gameManager = new GameObject { tag = "GameManager" }.AddComponent<GameManager>();
        gameManager.gameObject.AddComponent<LineRenderer>();
        Camera.main = new GameObject().AddComponent<Camera>();
        var revisor = new GameObject();
        animator = revisor.AddComponent<Animator>();
        rb = revisor.AddComponent<Rigidbody2D>();
        // CharMovement reaches the Rigidbody2D through GetComponent, so both must sit on this same
        // object.
        revisor.AddComponent<CharMovement>();
        controller = revisor.AddComponent<RevisorController>();
        // The hand, at GetChild(1).GetChild(0).GetChild(2).
        hand = revisor.transform;
        // Each pass adds index + 1 children under the current hand and keeps the last one, which
        // sits at GetChild(index): 1 makes two and keeps the second, 0 makes one, 2 makes three.
        foreach (var index in new[] { 1, 0, 2 })
        {
            var parent = hand;
            for (int i = 0; i <= index; i++)
                (hand = new GameObject().transform).SetParent(parent);
        }
        hand.position = new Vector3(0.4f, 1.2f);
        // The same object goes into the controller's score field and carries the text component
        // that Tap prints.
        score = (controller.score = new GameObject()).AddComponent<TextMeshProUGUI>();
        controller.feedPrefabs = [new GameObject(), new GameObject()];
        // The nested initializer sets position on the Transform the constructor already added.
        one = new GameObject { transform = { position = new Vector3(3, 1) } }.AddComponent<CharOS>();
        one.cerebro = new Cerebro { ID = 1, matchID = 5 };
        two = new GameObject { transform = { position = new Vector3(5, 1) } }.AddComponent<CharOS>();
        // Two's matchID equals one's ID, while one's matchID 5 belongs to no character here.
        two.cerebro = new Cerebro { ID = 2, matchID = 1 };
        // Start goes out only once every object exists, so each Start sees the whole scene.
        Send("Start");
    }

    /// <summary>
    /// ToList takes a snapshot: List.ForEach throws if the list changes mid-pass, and objects made
    /// during Start or Update, such as by Instantiate, join the scene then and get nothing until
    /// the next Send.
    /// </summary>
    static void Send(string method) => GameObject.scene.ToList().ForEach(g => g.SendMessage(method));

    public static void Walk(float axis, params Touch[] touches)
    {
        // These stay in the static Input fields until the next Walk, so Tap's Update pass still
        // sees the last axis and touches.
        Input.axes["Horizontal"] = axis;
        Input.touches = touches;
        Send("Update");
        Console.WriteLine($"axis {axis}, touches {touches.Length}: speed {rb.velocity.x}, walking {animator.parameters["walking"]}");
    }

    public static void Tap(CharOS person)
    {
        // TryConnection runs before the Update pass, so the printed partner and score reflect
        // both.
        controller.TryConnection(person);
        Send("Update");
        Console.WriteLine($"tap ID {person.cerebro.ID}: partner {person.partner?.cerebro.ID}, score {score.text}");
    }

    public static TutorialControl Tutorial(int language)
    {
        // Stored before any message is sent, so the value is already there when Start runs.
        PlayerPrefs.ints["Language"] = language;
        var tutorial = new GameObject().AddComponent<TutorialControl>();
        tutorial.currentTutorial = new GameObject().AddComponent<SpriteRenderer>();
        tutorial.tutorials = [new Sprite(), new Sprite()];
        // Sent to this object alone; its objects stay in the scene list, so a later Send would
        // reach them too.
        tutorial.gameObject.SendMessage("Start");
        // Set only after Start, so Start runs with load at its default and only Update sees it
        // true.
        tutorial.load = true;
        tutorial.gameObject.SendMessage("Update");
        return tutorial;
    }
}
