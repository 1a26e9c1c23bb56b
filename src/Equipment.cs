using UnityEngine;

/// <summary>
/// Plain data holder for one piece of gear; Start and Update do nothing, so other scripts read and
/// set these fields.
/// </summary>
public class Equipment : MonoBehaviour
{
    //----------------------------------------------
    // VARIABLES
    //----------------------------------------------

    //tier, level, icon, title, rarity
    public int tier;
    /// <summary>
    /// Tier and level start at zero unless set in the Inspector or by code.
    /// </summary>
    public int level;
    public Sprite icon;
    /// <summary>
    /// Default title marks an empty slot until real gear is assigned.
    /// </summary>
    public string title = "Nothing";
    /// <summary>
    /// Rarity is free text, so spelling must match wherever it is compared.
    /// </summary>
    public string rarity = "Common";

    //----- stats -----
    //mana bar length increase
    public float manaStat;
    //skill length increase
    public float skillLength;
    //skill cooldown time reduction
    public float skillCooldown;
    //base damage percent increase
    public float baseDmg;
    //critical damage increase
    public float critDmg;
    //critical chance increase
    public float critChance;
    //ability range increase
    public float rangeStat;
    //gold drop increase
    public float goldDrop;
    //chest gold increase
    public float chestGold;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
