using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Структура карт
/// </summary>
public struct Card
{
    /// <summary>
    /// значение карты.
    /// </summary>
    public int Value;
    /// <summary>
    /// цвет карты.
    /// </summary>
    public Color Color;
    /// <summary>
    /// изображение карты.
    /// </summary>
    public Sprite Logo;

    /// <summary>
    ///  Конструктор. Присваивает каждой карте номер, цвет и логотип.
    /// </summary>
    public Card(int value, Color color, string logoPath)
    {
        // A card is identified by value and colour; the deck holds each pair exactly once.
        Value = value;
        Color = color;
        // The path is relative to a Resources folder; if no sprite is found there, Logo stays
        // null.
        Logo = Resources.Load<Sprite>(logoPath);
    }
}
/// <summary>
/// Менеджер карт.
/// </summary>
public static class CardManager
{
    /// <summary>
    /// Cписок всех карт.
    /// </summary>
    public static List<Card> allCards = new List<Card>();

}
