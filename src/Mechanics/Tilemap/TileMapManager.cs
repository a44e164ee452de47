using UnityEngine;

namespace Mechanics.Tilemap
{
    public class TileMapManager : MonoBehaviour
    {
        [SerializeField] private UnityEngine.Tilemaps.Tilemap _tilemap;

        public static TileMapManager Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// The world centre of a cell of the scene's tilemap.
        /// </summary>
        public Vector3 GetWorldPosition(Vector3Int cell)
        {
            return _tilemap.GetCellCenterWorld(cell);
        }
    }
}
