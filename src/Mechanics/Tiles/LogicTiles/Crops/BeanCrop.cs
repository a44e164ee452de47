/*
 * Grows like an egg crop, with one step, but yields six.
 */
using Mechanics.Inventory;

namespace Mechanics.Tiles.LogicTiles.Crops
{
    public class BeanCrop: EggCrop
    {
        public override CropTypes Name => CropTypes.Bean;

        public override int AmountPerHarvest => 6;
    }
}
