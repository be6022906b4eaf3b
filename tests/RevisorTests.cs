/*
 * Drives the example scene through MainScene and checks the tutorial's language and scene load,
 * key and touch walking, and tap pairing. Build resets the scene but not Input, PlayerPrefs or the
 * loaded scene name.
 */
using UnityEngine;
using Xunit;
using static MainScene;

public class RevisorTests
{
    [Fact]
    public void TutorialShowsTheChosenLanguageThenLoadsMainScene()
    {
        var tutorial = Tutorial(2);
        Assert.Same(tutorial.tutorials[1], tutorial.currentTutorial.sprite);
        Assert.Equal("MainScene", UnityEngine.SceneManagement.SceneManager.loaded);
    }

    [Fact]
    public void KeysAndASideTouchWalkTheRevisorAndTheCameraFollows()
    {
        Build();
        // This is the animator's own dictionary, so after each Walk it holds the latest values.
        var walking = animator.parameters;
        Assert.True(walking["Enter"]);
        Walk(1);
        Assert.Equal((3, true, new Vector3(0, 0, -10)), (rb.velocity.x, walking["walking"], Camera.main.transform.position));
        Walk(0);
        Assert.False(walking["walking"]);
        // With axis 0, a touch at x 100 is expected to drive full speed to the left.
        Walk(0, new Touch(new Vector2(100, 0)));
        Assert.Equal(-3, rb.velocity.x);
    }

    [Fact]
    public void TapsHoldAPassengerAndPairOnlyTheOneLookingForIt()
    {
        Build();
        var line = gameManager.GetComponent<LineRenderer>().positions;
        Tap(one);
        // (3, 0.8) is 0.2 below one's position (3, 1).
        Assert.Equal([new Vector3(3, 0.8f), hand.position], line);
        Tap(one);
        Assert.Equal([hand.position, hand.position], line);
        Tap(two);
        Tap(one);
        Assert.Equal(("0", null), (score.text, one.partner));
        Tap(one);
        Tap(two);
        // Pairing is expected only once two, whose matchID 1 is one's ID, is tapped.
        Assert.Equal((two, one, "1", 1), (one.partner, two.partner, score.text, gameManager.score));
    }
}
