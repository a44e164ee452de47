/*
 * Crop that is ready after one growth step and yields five per harvest.
 */
using Mechanics.Inventory;

namespace Mechanics.Tiles.LogicTiles.Crops
{
    public class EggCrop : ACrop
    {
        public override CropTypes Name => CropTypes.Egg;
        public override int AmountPerHarvest => 5;
        public override int MaxGrowthState => 1;
    }
}
