/*
 * Fills the static CardManager.allCards list with the game's deck and shuffles it once per scene
 * load. Awake clears the list, LoadCard appends 28 cards (values 1 to 7 in blue, green, red and
 * yellow, each with a sprite loaded from Resources), and ShufflePool reorders them in place. The
 * other scripts read cards by list index, so the order made here decides both which cards
 * DeckScript deals and which one CardSetScript puts on the board.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///  скрипт загрузки карт.
/// </summary>
public class CardManagerScript : MonoBehaviour
{
    /// <summary>
    /// Заполняет CardManager картами и перемешивает их.
    /// </summary>
    public void Awake()
    {
        // The list is static and outlives scene loads, so without this clear a replay would append
        // a second set of 28 cards.
        CardManager.allCards.Clear();
        // Loading must come before shuffling, since shuffling an empty list does nothing.
        LoadCard();
        ShufflePool();
    }

    /// <summary>
    /// Загрузка карт.
    /// </summary>
    public void LoadCard()
    {
        CardManager.allCards.Add(new Card(1, Color.blue, "Sprites/Cards/Blue1"));
        CardManager.allCards.Add(new Card(2, Color.blue, "Sprites/Cards/Blue2"));
        CardManager.allCards.Add(new Card(3, Color.blue, "Sprites/Cards/Blue3"));
        CardManager.allCards.Add(new Card(4, Color.blue, "Sprites/Cards/Blue4"));
        CardManager.allCards.Add(new Card(5, Color.blue, "Sprites/Cards/Blue5"));
        CardManager.allCards.Add(new Card(6, Color.blue, "Sprites/Cards/Blue6"));
        CardManager.allCards.Add(new Card(7, Color.blue, "Sprites/Cards/Blue7"));

        CardManager.allCards.Add(new Card(1, Color.green, "Sprites/Cards/Green1"));
        CardManager.allCards.Add(new Card(2, Color.green, "Sprites/Cards/Green2"));
        CardManager.allCards.Add(new Card(3, Color.green, "Sprites/Cards/Green3"));
        CardManager.allCards.Add(new Card(4, Color.green, "Sprites/Cards/Green4"));
        CardManager.allCards.Add(new Card(5, Color.green, "Sprites/Cards/Green5"));
        CardManager.allCards.Add(new Card(6, Color.green, "Sprites/Cards/Green6"));
        CardManager.allCards.Add(new Card(7, Color.green, "Sprites/Cards/Green7"));

        CardManager.allCards.Add(new Card(1, Color.red, "Sprites/Cards/Red1"));
        CardManager.allCards.Add(new Card(2, Color.red, "Sprites/Cards/Red2"));
        CardManager.allCards.Add(new Card(3, Color.red, "Sprites/Cards/Red3"));
        CardManager.allCards.Add(new Card(4, Color.red, "Sprites/Cards/Red4"));
        CardManager.allCards.Add(new Card(5, Color.red, "Sprites/Cards/Red5"));
        CardManager.allCards.Add(new Card(6, Color.red, "Sprites/Cards/Red6"));
        CardManager.allCards.Add(new Card(7, Color.red, "Sprites/Cards/Red7"));

        CardManager.allCards.Add(new Card(1, Color.yellow, "Sprites/Cards/Yellow1"));
        CardManager.allCards.Add(new Card(2, Color.yellow, "Sprites/Cards/Yellow2"));
        CardManager.allCards.Add(new Card(3, Color.yellow, "Sprites/Cards/Yellow3"));
        CardManager.allCards.Add(new Card(4, Color.yellow, "Sprites/Cards/Yellow4"));
        CardManager.allCards.Add(new Card(5, Color.yellow, "Sprites/Cards/Yellow5"));
        CardManager.allCards.Add(new Card(6, Color.yellow, "Sprites/Cards/Yellow6"));
        CardManager.allCards.Add(new Card(7, Color.yellow, "Sprites/Cards/Yellow7"));
    }

    /// <summary>
    /// Перемешивание карт.
    /// </summary>
    private void ShufflePool()
    {
        List<Card> cards = CardManager.allCards;

        for (int i = 0; i < cards.Count; i++)
        {
            Card tmp = cards[i];
            // Fisher–Yates step: the int overload of Range excludes its upper bound, so n lies in
            // i..Count-1 and each slot swaps with itself or a later card. With 28 cards, at i = 26
            // n is 26 or 27, and at i = 27 the last card stays put.
            int n = UnityEngine.Random.Range(i, cards.Count);
            cards[i] = cards[n];
            cards[n] = tmp;
        }
    }
}
