using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  Присваивание и внешний вид карточки.
/// </summary>
public class CardLookScript : MonoBehaviour
{
    /// <summary>
    /// карта в колоде.
    /// </summary>
    public Card selfCard;
    /// <summary>
    /// значение карты.
    /// </summary>
    public int value;
    /// <summary>
    /// цвет карты.
    /// </summary>
    public Color color;
    /// <summary>
    /// отображение картинки карты в сцене.
    /// </summary>
    public Image image;

    /// <summary>
    /// Установка карты.
    /// </summary>
    public void SetCard(int ind)
    {
        // ind indexes the shuffled shared list, so it must lie between 0 and allCards.Count - 1.
        Card card = CardManager.allCards[ind];
        selfCard = card;
        value = card.Value;
        // Only the sprite is shown; value and color are copied so that drop checks can compare
        // them without reading the list again.
        image.sprite = card.Logo;
        image.preserveAspect = true;
        color = card.Color;
    }
}
