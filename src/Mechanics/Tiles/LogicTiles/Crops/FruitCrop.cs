/*
 * Crop that needs ten growth steps and whose harvest adds the skill level to its base yield of
 * eight.
 */
using Mechanics.Inventory;
using Mechanics.Skilltree;

namespace Mechanics.Tiles.LogicTiles.Crops
{
    public class FruitCrop: ACrop
    {
        public override CropTypes Name => CropTypes.Fruit;
        public override int AmountPerHarvest => 8;
        public override int MaxGrowthState => 10;

        public override int Harvest()
        {
            GrowthState = 0;
            // For example, with DuengerLevel 2 a harvest returns 10.
            return AmountPerHarvest + SkillInventory.Instance.DuengerLevel;
        }
    }
}
