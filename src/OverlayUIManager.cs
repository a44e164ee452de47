/*
 * Keeps at most one overlay icon per icon kind and tile cell. It spawns the icon prefab at the
 * cell's world position and destroys the icon on request. Spawned icons are tracked in a
 * dictionary keyed by PrefabVectorKey, whose equality compares the icon kind and the cell's x and
 * y only, so cells that differ only in z share one entry. InstantiatePrefab skips keys that are
 * already present, and DestroyPrefab removes the entry once the object is destroyed.
 */
using System.Collections.Generic;
using Mechanics.Tilemap.NonCollectables;
using UnityEngine;

public class OverlayUIManager : MonoBehaviour
{
    [SerializeField]
    private GameObject _prefabWater;

    [SerializeField]
    private GameObject _prefabWheat;

    [SerializeField]
    private GameObject _prefabBerry;

    [SerializeField]
    private GameObject _prefabWood;

    [SerializeField]
    private GameObject _prefabEgg;

    /// <summary>
    /// Owns the spawned icons. Only InstantiatePrefab adds entries and only DestroyPrefab removes
    /// them.
    /// </summary>
    private Dictionary<PrefabVectorKey, GameObject> _overlayUiPrefabs = new();

    public static OverlayUIManager Instance { get; private set; }
    
    private void Awake()
    {
        Instance = this;
    }
    
    public void InstantiatePrefab(OverlayUiPrefabs prefab, Vector3Int positionIn)
    {
        // An icon of this kind already exists at this x and y, so nothing is spawned. For example,
        // two WateringNeeded calls for cell (3,4,0) produce one object.
        if (_overlayUiPrefabs.ContainsKey(new PrefabVectorKey(prefab, positionIn)))
        {
            return;
        }
        
        // The world position is computed from the full cell, z included, even though z is not part
        // of the key.
        var worldPosition = Mechanics.Tilemap.TileMapManager.Instance.GetWorldPosition(positionIn);

        GameObject go;

        // An enum value with no case below falls through, spawning and recording nothing.
        switch (prefab)
        {
            case OverlayUiPrefabs.WheatHarvestable:
                go = Instantiate(_prefabWheat, worldPosition, Quaternion.identity);
                _overlayUiPrefabs.Add(new PrefabVectorKey(prefab, positionIn), go);
                break;
            case OverlayUiPrefabs.WoodHarvestable:
                go = Instantiate(_prefabWood, worldPosition, Quaternion.identity);
                _overlayUiPrefabs.Add(new PrefabVectorKey(prefab, positionIn), go);
                break;
            case OverlayUiPrefabs.WateringNeeded:
                go = Instantiate(_prefabWater, worldPosition, Quaternion.identity);
                _overlayUiPrefabs.Add(new PrefabVectorKey(prefab, positionIn), go);
                break;
            case OverlayUiPrefabs.BerryHarvestable:
                go = Instantiate(_prefabBerry, worldPosition, Quaternion.identity);
                _overlayUiPrefabs.Add(new PrefabVectorKey(prefab, positionIn), go);
                break;
            case OverlayUiPrefabs.EggHarvestable:
                go = Instantiate(_prefabEgg, worldPosition, Quaternion.identity);
                _overlayUiPrefabs.Add(new PrefabVectorKey(prefab, positionIn), go);
                break;
        }
    }
    
    public void DestroyPrefab(OverlayUiPrefabs prefab, Vector3Int position)
    {
        // Nothing is recorded for this kind and cell, so the call has no effect.
        if (!_overlayUiPrefabs.ContainsKey(new PrefabVectorKey(prefab, position)))
        {
            return;
        }

        var go = _overlayUiPrefabs[new PrefabVectorKey(prefab, position)];
        // Unity overloads == for objects, so this check also treats an icon destroyed by other
        // code as null.
        if (go == null)
        {
            return;
        }
        
        // Unity delays the actual destruction until the end of the frame, but the entry is removed
        // right away, so a new icon for the same key can be spawned in the same frame.
        Destroy(go);
        _overlayUiPrefabs.Remove(new PrefabVectorKey(prefab, position));
    }

    public void DestroyAllPrefabs(Vector3Int position)
    {
        // Tries every icon kind at the cell. Kinds with no icon there are ignored by
        // DestroyPrefab's lookup.
        DestroyPrefab(OverlayUiPrefabs.BerryHarvestable, position);
        DestroyPrefab(OverlayUiPrefabs.EggHarvestable, position);
        DestroyPrefab(OverlayUiPrefabs.WateringNeeded, position);
        DestroyPrefab(OverlayUiPrefabs.WoodHarvestable, position);
        DestroyPrefab(OverlayUiPrefabs.WheatHarvestable, position);
    }

    /// <summary>
    /// Dictionary key for one icon kind at one cell. Equals and GetHashCode must agree on which
    /// fields count.
    /// </summary>
    internal class PrefabVectorKey
    {
        public PrefabVectorKey(OverlayUiPrefabs prefab, Vector3Int position)
        {
            Prefab = prefab;
            Position = position;
        }
        
        /// <summary>
        /// The setters are public. Changing a key after it is stored would leave it filed under its
        /// old hash.
        /// </summary>
        public OverlayUiPrefabs Prefab { get; set; }
        
        public Vector3Int Position { get; set; }
        
        public override bool Equals(object obj)
        {
            if (obj is not PrefabVectorKey key)
            {
                return false;
            }

            // Position.z is not compared, so (2,5,0) and (2,5,1) with the same kind are equal
            // keys.
            if (key.Position.x == Position.x)
            {
                if (key.Position.y == Position.y)
                {
                    if (key.Prefab.Equals(Prefab))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        public override int GetHashCode()
        {
            // Hashes x, y and the icon type; z is left out, as Equals leaves it out.
            return (Position.x, Position.y, Prefab).GetHashCode();
        }
    }
}
