/*
 * The kinds of icon that can be shown over a tile.
 */
namespace Mechanics.Tilemap.NonCollectables
{
    public enum OverlayUiPrefabs
    {
        WateringNeeded,
        WheatHarvestable,
        WoodHarvestable,
        BerryHarvestable,
        EggHarvestable
    }
}
