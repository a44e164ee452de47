using UnityEngine;

namespace Mechanics.Skilltree
{
    public class SkillInventory : MonoBehaviour
    {
        #region Fields
        public static SkillInventory Instance { get; private set; }

        private int _spentSkillTreeCurrency;

        /// <summary>
        /// Points earned by levelling up.
        /// </summary>
        public int EarnedSkillTreeCurrency { get; set; }

        /// <summary>
        /// The setter adds what it is given to the points spent.
        /// </summary>
        public int SpentSkillTreeCurrency
        {
            get => _spentSkillTreeCurrency;
            set => _spentSkillTreeCurrency += value;
        }

        public int ActualSkillTreeCurrency => EarnedSkillTreeCurrency - SpentSkillTreeCurrency;

        public int DuengerLevel { get; set; }

        /// <summary>
        /// 1 is the wooden wall, 2 the glasshouse.
        /// </summary>
        public int BarrierLevel { get; set; }

        public bool AnimalsUnlocked { get; set; }
        public bool ImprovedHouseUnlocked { get; set; }
        public bool AutoCollectUnlocked { get; set; }
        public bool WateringTowerUnlocked { get; set; }
        public bool MotivationUnlocked { get; set; }
        #endregion //Fields

        private void Awake()
        {
            Instance = this;
        }
    }
}
