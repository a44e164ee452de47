/*
 * A tile with only the base behaviour. Its Name stays Desert, the enum's default.
 */
namespace Mechanics.Tiles.LogicTiles
{
    public class WaterSourceLogicTile : ALogicTile
    {
        public WaterSourceLogicTile() : base()
        {
        }
    }
}
