/*
 * Shows or hides the credits panel when MenuManager raises OnCreditsClicked, and stores the state
 * in Visible so that the next click asks for the opposite.
 */
using UnityEngine;

public class CreditsManager : MonoBehaviour
{
    public static CreditsManager instance;

    [SerializeField]
    public  GameObject creditsPanel;
    public bool Visible { get; private set; }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        creditsPanel.SetActive(false);
        // Relies on MenuManager having set its Instance in Awake. The handler is never removed.
        MenuManager.Instance.OnCreditsClicked += DisplayCredits;
    }

    void DisplayCredits(bool value)
    {
        Visible = value;
        creditsPanel.SetActive(value);
    }
}
