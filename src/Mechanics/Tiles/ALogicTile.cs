using Mechanics.Skilltree;
using Mechanics.Tilemap.NonCollectables;
using UnityEngine;

namespace Mechanics.Tiles
{
    /// <summary>
    /// Base of every tile: durability, hydration and the watering-needed icon.
    /// </summary>
    public abstract class ALogicTile
    {
        #region Fields
        public virtual LogicTileType Name { get; }
        public virtual int BaseDurability { get; }
        public int Durability { get; protected set; }
        public bool Hydrated { get; private set; }
        protected Vector3Int _position { get; }
        #endregion //Fields

        public ALogicTile()
        {
            Durability = BaseDurability;
        }

        public ALogicTile(Vector3Int position) : this()
        {
            _position = position;
        }

        #region Method
        public virtual void SetHydrate(bool hydrate)
        {
            Hydrated = hydrate;
        }

        public virtual void StartEffect()
        {
        }

        public virtual void EndEffect()
        {
        }

        /// <summary>
        /// Shows the watering-needed icon on a dry tile and removes it once the tile is hydrated.
        /// </summary>
        public void DisplayOverlayUi()
        {
            if (Hydrated)
                OverlayUIManager.Instance.DestroyPrefab(OverlayUiPrefabs.WateringNeeded, _position);
            else
                OverlayUIManager.Instance.InstantiatePrefab(OverlayUiPrefabs.WateringNeeded, _position);
        }

        public virtual void Damage(int damage)
        {
            Durability -= damage;
        }

        /// <summary>
        /// Raises durability by the barrier level unlocked in the skill tree.
        /// </summary>
        public virtual void BuyBarrier()
        {
            Durability += SkillInventory.Instance.BarrierLevel;
        }
        #endregion //Method
    }
}
