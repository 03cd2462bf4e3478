/*
 * Shows the _onButton sprite while pressed, then restores the original sprite and loads the game
 * scene on release.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Кнопка для запуска сцен.
/// </summary>
public class SButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private Image _bImage;
    [SerializeField] private Sprite _onButton;
    private Sprite _offButton;

    private void Awake()
    {
        _bImage = GetComponent<Image>();
        // Keeps the sprite set in the editor so release can put it back.
        _offButton = _bImage.sprite;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        _bImage.sprite = _onButton;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        _bImage.sprite = _offButton;
        SceneManager.LoadScene("Game scene");
    }
}
