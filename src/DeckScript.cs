using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Колода карт.
/// </summary>
public class DeckScript : MonoBehaviour, IPointerDownHandler
{
    [SerializeField] private HandScript _hand;
    [SerializeField] private GameObject _cardPrefab;
    [SerializeField] private Text _tCounter;

    private List<Card> _pool;
    private int _lastCardInd;
    private int _upCardInd;
    private string textMessage;

    private void OnEnable()
    {
        textMessage = "Осталось карт до завершения: ";
        _tCounter.text = textMessage;
        // _pool refers to the shared list itself, not to a copy, so it reflects the shuffle.
        _pool = CardManager.allCards;
        // With 28 cards, _lastCardInd is 27.
        _lastCardInd = _pool.Count - 1;
        _upCardInd = 0;
    }

    private void Update()
    {
        // The game is lost once half the deck has been dealt: (27 + 1) / 2 = 14 cards, including
        // the starting hand of 6.
        if (_upCardInd == ((_lastCardInd + 1) / 2))
        {
            CardManager.allCards.Clear();
            SceneManager.LoadScene("Lose scene");
        }
        // The counter shows how many cards remain before that limit. After the starting 6 it reads
        // 14 - 6 = 8.
        _tCounter.text = textMessage + (((_lastCardInd + 1) / 2) - _upCardInd).ToString();
    }

    /// <summary>
    ///  Действие по нажатию.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        // A card is dealt only while the hand has room.
        if (_hand.HasRoom()) {GiveCard(); }
    }

    /// <summary>
    ///  Действия выдачи карты в руку.
    /// </summary>
    public void GiveCard()
    {
        // The deal stops before index _lastCardInd, so the card shown on the board at the start is
        // never dealt twice.
        if (_upCardInd < _lastCardInd)
        {
            GameObject card = Instantiate(_cardPrefab, _hand.transform);
            card.GetComponent<CardLookScript>().SetCard(_upCardInd);
            card.transform.SetParent(_hand.transform);
            _upCardInd++;
            _hand.OccupancyPlus();
        }

    }
}
