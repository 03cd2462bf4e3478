// Does the engine's part for the scripts in src/, and no more: it says what each scene holds (scene
// files are not written), runs frames, turns typed commands into the pointer events that the
// scripts handle, and prints what a player would see. The button art is blank, like the cards'.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>What the active scene holds that the commands and the screen use.</summary>
    public static GameObject Button, Hand, Board, Deck;
    public static Text Counter;

    public static void Main()
    {
        Register();
        SceneManager.LoadScene("Menu scene");
        Frames();
        Console.WriteLine(Screen());
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Command(line));
    }

    public static void Register()
    {
        Engine.Scene("Menu scene", MakeButton);
        Engine.Scene("Win scene", MakeButton);
        Engine.Scene("Lose scene", MakeButton);
        Engine.Scene("Game scene", MakeGame);
    }

    private static void MakeButton()
    {
        Button = new GameObject("Button");
        Button.AddComponent<Image>().sprite = new Sprite { name = "Button" };
        Engine.SetField(Button.AddComponent<SButton>(), "_onButton", new Sprite { name = "Button pressed" });
    }

    private static void MakeGame()
    {
        new GameObject("Camera").AddComponent<Camera>();
        new GameObject("Cards").AddComponent<CardManagerScript>();
        Transform canvas = new GameObject("Canvas").transform;
        Hand = Child("Hand", canvas);
        Board = Child("Board", canvas);
        Deck = Child("Deck", canvas);
        Counter = Child("Counter", canvas).AddComponent<Text>();

        GameObject card = Engine.Asset("Card");
        Image image = card.AddComponent<Image>();
        card.AddComponent<CanvasGroup>();
        card.AddComponent<CardLookScript>().image = image;
        card.AddComponent<CardMovementScript>();

        HandScript hand = Hand.AddComponent<HandScript>();
        CardSetScript board = Board.AddComponent<CardSetScript>();
        DeckScript deck = Deck.AddComponent<DeckScript>();
        Engine.SetField(hand, "_cardPool", deck);
        Engine.SetField(board, "_cardPrefab", card);
        Engine.SetField(board, "_hand", hand);
        Engine.SetField(deck, "_hand", hand);
        Engine.SetField(deck, "_cardPrefab", card);
        Engine.SetField(deck, "_tCounter", Counter);
    }

    private static GameObject Child(string name, Transform parent)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent);
        return child;
    }

    /// <summary>Runs frames until one ends in the scene it began in.</summary>
    public static void Frames()
    {
        string began;
        do
        {
            began = Engine.ActiveScene;
            Engine.Frame();
        } while (Engine.ActiveScene != began);
    }

    /// <summary>Turns a typed command into pointer events, runs frames and says what is seen.</summary>
    public static string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        PointerEventData data = new PointerEventData();
        switch (words.FirstOrDefault())
        {
            case "press" when Button:
                Button.GetComponent<IPointerDownHandler>().OnPointerDown(data);
                break;
            case "release" when Button:
                Button.GetComponent<IPointerUpHandler>().OnPointerUp(data);
                break;
            case "deck" when Deck:
                Deck.GetComponent<IPointerDownHandler>().OnPointerDown(data);
                break;
            case "drag" when Board && words[1..] is ["board"]:
                Drag(Board.transform.GetChild(0).gameObject, data);
                break;
            case "drag" when Hand && words.Length == 2:
                if (!int.TryParse(words[1], out int index) || index < 0 || index >= Hand.transform.childCount)
                    return $"There is no hand card {words[1]}.";
                Drag(Hand.transform.GetChild(index).gameObject, data);
                break;
            default:
                return $"Unknown command in {Engine.ActiveScene}: {line}";
        }
        Frames();
        return Screen();
    }

    private static void Drag(GameObject card, PointerEventData data)
    {
        data.pointerDrag = card;
        card.GetComponent<IBeginDragHandler>().OnBeginDrag(data);
        data.position = new Vector2(Board.transform.position.x, Board.transform.position.y);
        card.GetComponent<IDragHandler>().OnDrag(data);
        // The engine's raycast reaches the board through a card that lets raycasts pass, or from the
        // board's own card, whose drop goes up to its parent.
        if (!card.GetComponent<CanvasGroup>().blocksRaycasts || card.transform.parent == Board.transform)
            Board.GetComponent<IDropHandler>().OnDrop(data);
        card.GetComponent<IEndDragHandler>().OnEndDrag(data);
    }

    public static string Screen()
    {
        if (!Hand)
            return $"{Engine.ActiveScene}: button {Button.GetComponent<Image>().sprite.name}";
        var hand = HandCards().Select((name, i) => $"{i} {name}");
        return $"{Engine.ActiveScene}\nboard: {BoardCard()}\nhand: {string.Join(", ", hand)}\n{Counter.text}";
    }

    public static string BoardCard() => SpriteName(Board.transform.GetChild(0));

    public static string[] HandCards() =>
        Enumerable.Range(0, Hand.transform.childCount).Select(i => SpriteName(Hand.transform.GetChild(i))).ToArray();

    private static string SpriteName(Transform card) => card.GetComponent<Image>().sprite.name;
}
