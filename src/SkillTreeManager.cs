/*
 * Runs a skill tree of nine upgrades, each bought for one skill point from SkillInventory. Every
 * Unlock method first calls Pay. If Pay succeeds, the method writes the upgrade into
 * SkillInventory, disables its own button and enables the next one. Start enables the wooden wall
 * button, and the buttons then open in a single chain: wooden wall, animals, DuengerI, watering
 * tower, improved house, DuengerII, auto-collect, glasshouse, and finally UnlockSlavery.
 */
using Mechanics.Skilltree;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SkillTreeManager : MonoBehaviour
{
    [SerializeField] private GameObject _duengerIBTNGO;

    [SerializeField] private GameObject _duengerIIBTNGO;

    [SerializeField] private GameObject _animalsBTNGO;

    [SerializeField] private GameObject _woodenWallBTNGO;

    [SerializeField] private GameObject _glasshouseBTNGO;

    [SerializeField] private GameObject _improvedHouseBTNGO;

    [SerializeField] private GameObject _autoCollectBTNGO;

    [SerializeField] private GameObject _wateringTowerBTNGO;

    [SerializeField] private GameObject _slaveryBTNGO;

    private Button _duengerIBTN;

    private Button _duengerIIBTN;

    private Button _animalsBTN;

    private Button _woodenWallBTN;

    private Button _glasshouseBTN;

    private Button _improvedHouseBTN;

    private Button _autoCollectBTN;

    private Button _wateringTowerBTN;

    private Button _slaveryBTN;

    /// <summary>
    /// The Button references are looked up here from the assigned GameObjects. Every Unlock method
    /// uses them, so none of them works before Start has run.
    /// </summary>
    void Start()
    {
        _duengerIBTN = _duengerIBTNGO.GetComponent<Button>();
        _duengerIIBTN = _duengerIIBTNGO.GetComponent<Button>();
        _animalsBTN = _animalsBTNGO.GetComponent<Button>();
        _woodenWallBTN = _woodenWallBTNGO.GetComponent<Button>();
        _glasshouseBTN = _glasshouseBTNGO.GetComponent<Button>();
        _improvedHouseBTN = _improvedHouseBTNGO.GetComponent<Button>();
        _autoCollectBTN = _autoCollectBTNGO.GetComponent<Button>();
        _wateringTowerBTN = _wateringTowerBTNGO.GetComponent<Button>();
        _slaveryBTN = _slaveryBTNGO.GetComponent<Button>();

        UnlockFirst();
    }

    public void UnlockFirst()
    {
        // This is the only button switched on in code at startup. Whether the others start
        // disabled depends on their Inspector settings.
        _woodenWallBTN.interactable = true;
    }

    public bool Pay()
    {
        // With fewer than one point, nothing is spent and the caller skips its unlock.
        if (SkillInventory.Instance.ActualSkillTreeCurrency < 1)
        {
            return false;
        }

        // The charge is made by assigning 1 to SpentSkillTreeCurrency. The log line and the label
        // refresh then read ActualSkillTreeCurrency after that assignment.
        SkillInventory.Instance.SpentSkillTreeCurrency = 1;

        Debug.Log(SkillInventory.Instance.ActualSkillTreeCurrency);
        // Refreshes the skill point label, since InventoryManager does not update it on its own.
        InventoryManager.Instance.UpdateSkillPoints();
        return true;
    }

    public void UnlockDuengerI()
    {
        if (!Pay())
        {
            return;
        }
        
        // Sets DuengerLevel to 1. UnlockDuengerII later sets it to 2.
        SkillInventory.Instance.DuengerLevel = 1;
        // Disabling the bought button is what stops it from being bought twice through the UI. The
        // method itself does not check whether the upgrade is already owned.
        _duengerIBTN.interactable = false;
        _wateringTowerBTN.interactable = true;
    }

    public void UnlockDuengerII()
    {
        if (!Pay())
        {
            return;
        }
        
        SkillInventory.Instance.DuengerLevel = 2;
        _duengerIIBTN.interactable = false;
        _autoCollectBTN.interactable = true;
    }

    public void UnlockAnimals()
    {
        if (!Pay())
        {
            return;
        }
        
        SkillInventory.Instance.AnimalsUnlocked = true;
        _animalsBTN.interactable = false;
        _duengerIBTN.interactable = true;
    }

    public void UnlockWoodenWall()
    {
        if (!Pay())
        {
            return;
        }
        
        // BarrierLevel is shared by two steps: wooden wall sets it to 1 and glasshouse sets it to
        // 2.
        SkillInventory.Instance.BarrierLevel = 1;
        _woodenWallBTN.interactable = false;
        _animalsBTN.interactable = true;
    }

    public void UnlockGlasshouse()
    {
        if (!Pay())
        {
            return;
        }
        
        SkillInventory.Instance.BarrierLevel = 2;
        _glasshouseBTN.interactable = false;
        // Glasshouse opens the last step in the chain.
        _slaveryBTN.interactable = true;
    }

    public void UnlockImprovedHouse()
    {
        if (!Pay())
        {
            return;
        }
        
        SkillInventory.Instance.ImprovedHouseUnlocked = true;
        _improvedHouseBTN.interactable = false;
        _duengerIIBTN.interactable = true;
    }

    public void UnlockAutoCollect()
    {
        if (!Pay())
        {
            return;
        }
        
        SkillInventory.Instance.AutoCollectUnlocked = true;
        _autoCollectBTN.interactable = false;
        _glasshouseBTN.interactable = true;
    }

    public void UnlockWateringTower()
    {
        if (!Pay())
        {
            return;
        }
        
        SkillInventory.Instance.WateringTowerUnlocked = true;
        _wateringTowerBTN.interactable = false;
        _improvedHouseBTN.interactable = true;
    }

    public void UnlockSlavery()
    {
        if (!Pay())
        {
            return;
        }
        
        SkillInventory.Instance.MotivationUnlocked = true;
        // This is the end of the chain, so no further button is enabled.
        _slaveryBTN.interactable = false;
    }
}
