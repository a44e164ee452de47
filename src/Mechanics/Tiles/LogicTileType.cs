/*
 * The tile kinds that tiles report through their Name.
 */
namespace Mechanics.Tiles
{
    public enum LogicTileType
    {
        Desert,
        Oasis
    }
}
