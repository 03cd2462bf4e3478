using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Рука. 
/// Изначально 6 карт. 
/// Вмещает до 10 карт в руке. 
/// </summary>
public class HandScript : MonoBehaviour
{
    [SerializeField] private int _startAmountCard = 6;
    [SerializeField] private int _maxAmountCard = 10;
    [SerializeField] private DeckScript _cardPool;

    private int _occupancy;

    private void Awake()
    {
        _occupancy = 0;
    }

    /// <summary>
    /// Раздача начальных карт из колоды в руку.
    /// </summary>
    private void Start()
    {
        // Start runs before the first Update, so the hand is filled before the empty-hand win
        // check can run.
        for (int i=0; i<_startAmountCard; i++)
        {
            _cardPool.GiveCard();
        }
    }

    /// <summary>
    /// Если в руке закончились карты, загрузить сцену победы.
    /// </summary>
    private void Update()
    {
        // A count of zero means the hand has been emptied onto the board, so the player has won.
        if (_occupancy == 0)
        {
            SceneManager.LoadScene("Win scene");
        }
    }

    /// <summary>
    /// Есть ли в руке место для ещё одной карты.
    /// </summary>
    public bool HasRoom()
    {
        // The hand has room while it holds fewer than _maxAmountCard cards.
        return  _occupancy < _maxAmountCard;
    }

    /// <summary>
    /// Добавляется карта вручную. 
    /// </summary>
    public void OccupancyPlus()
    {
        _occupancy++;
    }

    /// <summary>
    /// Убавляется карта вручную.
    /// </summary>
    public void OccupancyMinus()
    {
        // This must be called once for each card removed from the hand, or the win check will
        // never see zero.
        _occupancy--;
    }
}
