/*
 * Copies counts from GameInventory and SkillInventory into TextMeshPro labels. It does not watch
 * for changes, so code that alters the counts must call UpdateInventoryUI or UpdateSkillPoints
 * afterwards, as SkillTreeManager.Pay does.
 */
using Mechanics.Inventory;
using Mechanics.Skilltree;
using TMPro;
using UnityEngine;

public class InventoryManager : MonoBehaviour
{
    [SerializeField] private TMP_Text _peopleText;

    [SerializeField] private TMP_Text _wheatText;

    [SerializeField] private TMP_Text _woodText;

    [SerializeField] private TMP_Text _animalText;

    [SerializeField] private TMP_Text _fruitText;

    [SerializeField] private TMP_Text _skillpointText;

    public static InventoryManager Instance;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Start fills in only the resource labels. The skill point label keeps its Inspector text
        // until UpdateSkillPoints is first called.
        UpdateInventoryUI();
    }

    public void UpdateInventoryUI()
    {
        _peopleText.text = "People: " + GameInventory.Instance.People;
        _wheatText.text = "Vegetable: " + GameInventory.Instance.Wheat;
        _woodText.text = "Wood: " + GameInventory.Instance.Wood;
        _animalText.text = "Eggs: " + GameInventory.Instance.Egg;
        _fruitText.text = "Fruits: " + GameInventory.Instance.Fruit;
    }

    public void UpdateSkillPoints()
    {
        // The newline puts the count on a second line under the heading.
        _skillpointText.text = "Skillpoints\n" +
                               SkillInventory.Instance.ActualSkillTreeCurrency;
    }
}
