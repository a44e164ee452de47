/*
 * Holds the player's counts of people, wheat, wood, eggs and fruit as plain settable integers.
 * Awake makes the most recently awakened instance the shared one.
 */
using UnityEngine;

namespace Mechanics.Inventory
{
    public class GameInventory : MonoBehaviour
    {
        #region Fields
        public static GameInventory Instance { get; private set; }

        public int People { get; set; }
        public int Wheat { get; set; }
        public int Wood { get; set; }
        public int Egg { get; set; }
        public int Fruit { get; set; }
        #endregion //Fields

        private void Awake()
        {
            Instance = this;
        }
    }
}
