/*
 * Drives the card scripts through the example host with the commands a player types, then reads
 * the active scene, hand, board card and counter. Each test registers the scenes and loads one; a
 * sorted load fixes the deal order, so the indexes in drag commands name known cards.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    private const string Counter = "Осталось карт до завершения: ";

    /// <summary>
    /// Loads a scene of the example's; sorted puts the deck in the order Blue1..7, Green1..7, Red1..7,
    /// Yellow1..7 before the first frame, so the hand is Blue1..6 and the board Yellow7.
    /// </summary>
    private static void Load(string scene, bool sorted = false)
    {
        Game.Register();
        SceneManager.LoadScene(scene);
        Engine.Frame();
        // The sort sits between the frame that loads the scene and Game.Frames, whose first frame
        // runs Start, so the deal follows the sorted order.
        if (sorted) CardManager.allCards.Sort((a, b) => string.CompareOrdinal(a.Logo.name, b.Logo.name));
        Game.Frames();
    }

    private static int Held => Game.Hand.transform.childCount;

    [Fact]
    public void LoadingFillsTheDeckWithEachColourAndValueOnce()
    {
        // Awake is called by hand because a new GameObject runs nothing until the engine wakes it.
        new GameObject("Cards").AddComponent<CardManagerScript>().Awake();

        Assert.Equal(28, CardManager.allCards.Count);
        Color[] colours = { Color.blue, Color.green, Color.red, Color.yellow };
        foreach (Color colour in colours)
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 },
                CardManager.allCards.Where(c => c.Color == colour).Select(c => c.Value).OrderBy(v => v));
    }

    [Fact]
    public void TheButtonShowsItsPressedSpriteAndStartsTheGameOnRelease()
    {
        Load("Menu scene");
        UnityEngine.UI.Image image = Game.Button.GetComponent<UnityEngine.UI.Image>();

        Game.Command("press");
        Assert.Equal("Button pressed", image.sprite.name);
        // Command runs frames after the event, so the scene load that the release queues has
        // happened by the next assert.
        Game.Command("release");
        Assert.Equal("Button", image.sprite.name);
        Assert.Equal("Game scene", Engine.ActiveScene);
    }

    [Fact]
    public void ANewGameDealsTheFirstSixCardsAndTurnsUpTheLast()
    {
        Load("Game scene");

        Assert.Equal(28, CardManager.allCards.Select(c => c.Logo.name).Distinct().Count());
        Assert.Equal(CardManager.allCards.Take(6).Select(c => c.Logo.name), Game.HandCards());
        Assert.Equal(CardManager.allCards[27].Logo.name, Game.BoardCard());
        // With six cards held the counter shows 8; the next test shows it dropping by one per
        // dealt card.
        Assert.Equal(Counter + 8, Game.Counter.text);
    }

    [Fact]
    public void TheDeckDealsOneCardAClickWhileTheHandHoldsFewerThanTen()
    {
        Load("Game scene");

        for (int held = 7; held <= 10; held++)
        {
            Game.Command("deck");
            Assert.Equal(held, Held);
            Assert.Equal(Counter + (14 - held), Game.Counter.text);
        }
        // A fifth click at ten held deals nothing and leaves the counter at 4.
        Game.Command("deck");
        Assert.Equal(10, Held);
        Assert.Equal(Counter + 4, Game.Counter.text);
    }

    [Fact]
    public void OnlyACardMatchingByColourOrValueStaysOnTheBoard()
    {
        Load("Game scene", sorted: true);

        Game.Command("drag board"); // Yellow7 onto itself
        Assert.Equal("Yellow7", Game.BoardCard());
        // Blue1 matches neither yellow nor 7, so it goes back under the hand, last, at index 5.
        Game.Command("drag 0"); // Blue1 on Yellow7
        Assert.Equal("Yellow7", Game.BoardCard());
        Assert.Equal(6, Held);
        Assert.Equal("Blue1", Game.HandCards()[5]);

        // The deck deals Blue7, the next card in sorted order, which lands at index 6.
        Game.Command("deck");
        Game.Command("drag 6"); // Blue7 on Yellow7
        Assert.Equal("Blue7", Game.BoardCard());
        Game.Command("drag 0"); // Blue2 on Blue7
        Assert.Equal("Blue2", Game.BoardCard());
        Assert.Equal(1, Game.Board.transform.childCount);
        Assert.Equal(5, Held);
    }

    [Fact]
    public void PlayingOutTheWholeHandWins()
    {
        Load("Game scene", sorted: true);
        Game.Command("deck");
        // Blue7 goes on Yellow7 by value, leaving six blue cards that each match the blue board.
        Game.Command("drag 6");

        for (int played = 1; played <= 6; played++)
        {
            Game.Command("drag 0");
            Assert.Equal(played < 6 ? "Game scene" : "Win scene", Engine.ActiveScene);
        }
    }

    [Fact]
    public void DealingFourteenCardsLosesAndANewGameDealsFromTwentyEight()
    {
        Load("Game scene", sorted: true);
        for (int i = 0; i < 4; i++) Game.Command("deck");
        Game.Command("drag 6");
        for (int i = 0; i < 3; i++) Game.Command("drag 0");
        // With the opening six these make thirteen cards dealt, though only nine are held after
        // three were played.
        for (int i = 0; i < 3; i++) Game.Command("deck");
        Assert.Equal("Game scene", Engine.ActiveScene);

        Game.Command("deck");
        Assert.Equal("Lose scene", Engine.ActiveScene);
        // Button is now the Lose scene's, so pressing and releasing it starts a new game.
        Game.Command("press");
        Game.Command("release");
        Assert.Equal("Game scene", Engine.ActiveScene);
        Assert.Equal(28, CardManager.allCards.Count);
    }

    [Fact]
    public void TheExampleAnswersAWrongCommandInOneLine()
    {
        Load("Game scene");

        // Button is null or the destroyed menu button, both false, so "press" falls to the default
        // answer; with six cards held, index 6 is out of range.
        Assert.Equal("Unknown command in Game scene: press", Game.Command("press"));
        Assert.Equal("There is no hand card 6.", Game.Command("drag 6"));
    }
}
