using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void LoadingFillsTheDeckWithEachColourAndValueOnce()
    {
        new GameObject("Cards").AddComponent<CardManagerScript>().Awake();

        Assert.Equal(28, CardManager.allCards.Count);
        Color[] colours = { Color.blue, Color.green, Color.red, Color.yellow };
        foreach (Color colour in colours)
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 },
                CardManager.allCards.Where(c => c.Color == colour).Select(c => c.Value).OrderBy(v => v));
    }
}
