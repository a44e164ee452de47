/*
 * The three kinds of crop that a crop tile can hold.
 */
namespace Mechanics.Inventory
{
    public enum CropTypes
    {
        Egg,
        Bean,
        Fruit
    }
}
