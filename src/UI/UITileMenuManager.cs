using UnityEngine;

namespace UI
{
    /// <summary>
    /// Marks the game scene; MenuManager checks that it exists.
    /// </summary>
    public class UITileMenuManager : MonoBehaviour
    {
        public static UITileMenuManager Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }
    }
}
