/*
 * Holds a crop on a tile and grows it each time the tile goes from dry to hydrated. On each such
 * change it grows the crop, marks the tile harvest-ready once growth reaches the crop's maximum,
 * and refreshes the overlay. Both constructors hydrate the tile, EndEffect dries it, and CropSwap
 * replaces the crop without changing hydration.
 */
using Mechanics.Inventory;
using Mechanics.Tiles.LogicTiles.Crops;
using UnityEngine;

namespace Mechanics.Tiles
{
    public class ACropLogicTile : ALogicTile
    {
        #region Fields
        protected virtual ACrop _crop { get; set; }
        protected virtual int _cropAmountModifier { get; set; }
        protected virtual bool _harvestReady { get; set; }
        #endregion //Fields
        public ACropLogicTile() : base()
        {
            SetHydrate(true);
        }

        public ACropLogicTile(Vector3Int position) : base(position)
        {
            SetHydrate(true);
        }

        #region Method
        public virtual CropTypes GetCropType()
        {
            // Needs a crop to have been set through CropSwap first.
            return _crop.Name;
        }
        #region Overrides
        public override void StartEffect()
        {
            DisplayOverlayUi();
        }

        public override void EndEffect()
        {
            SetHydrate(false);
        }

        public override void SetHydrate(bool hydrate)
        {
            // A repeated value is ignored, so growth happens only on a dry-to-wet change, and
            // EndEffect must dry the tile before the next hydration can grow it again.
            if (Hydrated == hydrate)
                return;
            base.SetHydrate(hydrate);
            // In the constructors no crop is set yet, so they only mark the tile hydrated.
            if (_crop == null || !hydrate)
                return;
            _crop.Grow();
            // For example, an egg crop with MaxGrowthState 1 becomes ready after its first growth.
            if (_crop.GrowthState >= _crop.MaxGrowthState)
                _harvestReady = true;

            DisplayOverlayUi();
        }
        #endregion //Overrides

        public virtual void CropSwap(ACrop crop)
        {
            _crop = crop;
        }   
        #endregion //Method
    }
}
