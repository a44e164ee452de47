/*
 * Desert tile type with a base durability of 1. Its damage and barrier-purchase overrides have
 * empty bodies, so neither has any effect on this tile. It carries its own settable Hydrated flag,
 * and its two constructors only pass through to the base tile, one of them with a grid position.
 */
using Mechanics.Skilltree;
using UnityEngine;

namespace Mechanics.Tiles.LogicTiles
{
    public class DesertLogicTile : ALogicTile
    {
        #region Fields
        public override LogicTileType Name => LogicTileType.Desert;
        public override int BaseDurability => 1;
        public bool Hydrated { get; set; }
        #endregion //Fields

        #region Method
        #region Overrides

        //neccessary overrides (does nothing)
        public override void Damage(int damage)
        {
        }

        public override void BuyBarrier()
        {
        }
        #endregion //Overrides
        #endregion //Method
        //neccessary constructors
        public DesertLogicTile():base()
        {
        }

        /// <summary>
        /// Passes the grid position on to the base tile unchanged.
        /// </summary>
        public DesertLogicTile(Vector3Int position) : base(position)
        {
        }
    }
}
