/*
 * Handles the menu canvas buttons: it loads scene groups by name through SceneLoaderService, quits
 * the application, shows or hides the canvas, and raises OnCreditsClicked with the opposite of
 * CreditsManager's current visibility.
 */
using System;
using Managers.SceneManagement;
using UI;
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour
{
    [SerializeField] private GameObject _canvas;

    [SerializeField] private Button _startBTN;

    [SerializeField] private Button _menuBTN;

    /// <summary>
    /// Because the event starts with an empty handler, it is never null and can be raised when
    /// nothing else has subscribed.
    /// </summary>
    public event Action<bool> OnCreditsClicked = t => { };


    public static MenuManager Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // When UITileMenuManager exists, the start button is hidden, the menu button is shown and
        // the canvas is closed. In every other case the start button is shown.
        if (UITileMenuManager.Instance != null)
        {
            EnabStartGame(false);
            ToggleMenu(false);
        }
        else if (CreditsManager.instance != null)
        {
            EnabStartGame(true);
        }
        else
        {
            EnabStartGame(true);
        }
    }

    public void Credits()
    {
        // Needs CreditsManager.instance to be set. Passing the negation of Visible makes repeated
        // clicks alternate between showing and hiding the panel.
        OnCreditsClicked?.Invoke(!CreditsManager.instance.Visible);
    }

    public void StartGame()
    {
        SceneLoaderService.LoadSceneGroupAsync("Main");
    }

    public void MainMenu()
    {
        SceneLoaderService.LoadSceneGroupAsync("Start");
    }

    public void ExitGame()
    {
        Application.Quit();
    }

    public void ToggleMenu(bool to)
    {
        _canvas.SetActive(to);
    }

    public void ToggleMenu()
    {
        _canvas.SetActive(!_canvas.activeSelf);
    }

    public void EnabStartGame(bool to)
    {
        _startBTN.gameObject.SetActive(to);
        // The two buttons are always set opposite, so exactly one is active after each call.
        _menuBTN.gameObject.SetActive(!to);
    }
}
