/*
 * Drags a card with the pointer and returns it to a parent when released. OnBeginDrag stores the
 * pointer offset and the current parent, lifts the card to the grandparent and stops it blocking
 * raycasts; OnEndDrag reparents it to _defaultParent, which CardSetScript.OnDrop may have switched
 * to the board. A card whose parent has a CardSetScript is skipped by all three handlers, so a
 * card on the board cannot move.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Перемещение карт.
/// </summary>
public class CardMovementScript : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    private Camera _mainCamera;
    private Transform _transform;
    private Vector3 offset;

    /// <summary>
    /// Родитель карты.
    /// </summary>
    public Transform _defaultParent;
    private CanvasGroup _canvasGroup;

    private void Awake()
    {
        _mainCamera = Camera.allCameras[0];
        _transform = GetComponent<Transform>();
        _canvasGroup = GetComponent<CanvasGroup>();
    }

    /// <summary>
    /// действия в начале перемещения.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {

        if (_transform.parent.GetComponent<CardSetScript>() == null)
        {
            // Keeps the grab point under the pointer instead of snapping the card's centre to it.
            offset = _transform.position - _mainCamera.ScreenToWorldPoint(eventData.position);
            this._defaultParent = this._transform.parent; // сохраняем родителя карты
            this.GetComponent<Transform>().SetParent(this._defaultParent.parent);
            // Lets the pointer reach the board under the card, so the board gets OnDrop, which the
            // event system sends before OnEndDrag.
            this._canvasGroup.blocksRaycasts = false;
        }
    }
    /// <summary>
    /// Действие перемещения.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (_transform.parent.GetComponent<CardSetScript>() == null)
        {
            Vector3 position = _mainCamera.ScreenToWorldPoint(eventData.position) + offset;
            _transform.position = position;
        }
    }

    /// <summary>
    /// Действие в конце перемещения.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if (_transform.parent.GetComponent<CardSetScript>() == null)
        {
            // Устанавливаем родителя, как в начале перемещения
            this.transform.SetParent(this._defaultParent);
            this._canvasGroup.blocksRaycasts = true;
        }
    }
}
