/*
 * Holds the board's top card as child 0 and accepts hand cards dropped on it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Доска.
/// </summary>
public class CardSetScript : MonoBehaviour, IDropHandler
{
    [SerializeField]private GameObject _cardPrefab;
    [SerializeField] private HandScript _hand;

    private Transform _transform;
    private List<Card> _pool = new List<Card>();
    private int _upCardInd;

    public void Start()
    {
        _transform = GetComponent<Transform>();
        // With 28 cards this is index 27, the last shuffled card, which DeckScript never deals.
        _upCardInd = CardManager.allCards.Count - 1;

        _pool.Add(CardManager.allCards[_upCardInd]);

        GameObject card = Instantiate(_cardPrefab, _transform);
        card.GetComponent<CardLookScript>().SetCard(_upCardInd);
        card.transform.SetParent(_transform);
    }

    /// <summary>
    /// Карта прибрана на доску.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        CardMovementScript draggableCard = eventData.pointerDrag.GetComponent<CardMovementScript>(); // карта, которую перетаскивают
        CardLookScript card = eventData.pointerDrag.GetComponent<CardLookScript>(); // карта, которую перетаскивают
        CardLookScript cardInSet = _transform.GetChild(0).GetComponent<CardLookScript>();

        // A card already on the board is not dragged, so its drop plays nothing.
        if (draggableCard && draggableCard.transform.parent != this._transform)
        {
            // A card matches on color or value: a red 3 onto a blue 3 is accepted, a red 5 is not
            // and goes back to its hand in OnEndDrag.
            if (card.color == cardInSet.color || card.value == cardInSet.value)
            {
                // OnEndDrag later reparents the card here; Destroy removes the old top card at the
                // end of the frame, leaving the new one as child 0.
                draggableCard._defaultParent = this._transform; // обновляем родителя карты
                _upCardInd = CardManager.allCards.IndexOf(card.selfCard);
                Destroy(this.transform.GetChild(0).gameObject); _hand.OccupancyMinus();
            }
        }
    }
}
