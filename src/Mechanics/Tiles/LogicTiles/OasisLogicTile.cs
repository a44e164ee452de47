/*
 * Water source tile that reports the Oasis type. It overrides damage and barrier purchase with
 * empty bodies, so both have no effect. Only a parameterless constructor is declared.
 */
using Mechanics.Skilltree;
using UnityEngine;

namespace Mechanics.Tiles.LogicTiles
{
    public class OasisLogicTile : WaterSourceLogicTile
    {
        #region Fields
        public override LogicTileType Name => LogicTileType.Oasis;
        #endregion //Fields

        #region Method
        #region Overrides
        //neccessary overrides, does nothing
        public override void Damage(int damage)
        {
        }

        public override void BuyBarrier()
        {
        }
        #endregion //Overrides
        #endregion //Method

        //neccessary constructors
        public OasisLogicTile() : base()
        {
        }
    }
}
