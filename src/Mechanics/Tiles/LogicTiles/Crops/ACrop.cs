/*
 * Provides a crop's growth counter. Grow adds one step, and Harvest resets the counter to zero and
 * returns the yield. Subclasses supply the name, yield and maximum.
 */
using Mechanics.Inventory;

namespace Mechanics.Tiles.LogicTiles.Crops
{
    public abstract class ACrop
    {
        #region Fields
        public int GrowthState { get; set; }

        public virtual CropTypes Name { get; }
        public virtual int AmountPerHarvest { get; }
        public virtual int MaxGrowthState { get; }
        #endregion //Fields
        #region Method
        public virtual void Grow()
        {
            // The counter is not capped here, so callers compare it against MaxGrowthState.
            GrowthState++;
        }

        public virtual int Harvest()
        {
            GrowthState = 0;
            return AmountPerHarvest;
        }
        #endregion //Method
    }
}
