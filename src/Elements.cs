/*
 * Holds a Unity ScriptableObject with readme data and Elements, a plain-class singleton recipe
 * table used by BakeController and Openhelp. Elements keeps its own static map, separate from
 * Element's, built once through GetInstance. Its recipes match Element's except that water also
 * needs "Давление". check sorts the five-slot input and returns the product of the key that
 * matches it slot by slot, or "ничего".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Readme : ScriptableObject
{
    public Texture2D icon;
    public string title;
    public string titlesub;
    public Section[] sections;
    public bool loadedLayout;

    /// <summary>
    /// Serializable so Unity can store the sections array inside the asset.
    /// </summary>
    [Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }

    public float iconMaxWidth = 128;
}
public class Elements
{
    private static Elements instance;
    /// <summary>
    /// Array keys compare by reference, so check finds entries by scanning contents rather than by
    /// indexing.
    /// </summary>
    public static Dictionary<string[], string> map = new Dictionary<string[], string>();
    /// <summary>
    /// Recipes are sorted before Add so they line up with check's sorted input; the same names in
    /// another order still match.
    /// </summary>
    private Elements()
    {
        // Unlike Element, water here takes four ingredients, so {"H","H","O","-","-"} returns
        // "ничего" from this table.
        String[] water = { "H", "H", "O", "Давление", "-" };
        Array.Sort(water);
        map.Add(water, "Вода");

        String[] leadOxide = { "Pb", "Огонь", "-", "-", "-" };
        Array.Sort(leadOxide);
        map.Add(leadOxide, "Окись Свинца");

        String[] gum = { "Суприк свинца", "Огонь", "Спирт", "-", "-" };
        Array.Sort(gum);
        map.Add(gum, "Камедь");

        String[] sugar = { "C", "O", "H", "-", "-" };
        Array.Sort(sugar);
        map.Add(sugar, "Сахар");

        String[] spirit = { "Сахар", "Вода", "Огонь", "-", "-" };
        Array.Sort(spirit);
        map.Add(spirit, "Спирт");

        String[] leadCoalPowder = { "Камедь", "Давление", "-", "-", "-" };
        Array.Sort(leadCoalPowder);
        map.Add(leadCoalPowder, "Порошок свинца с углем");

        String[] philosophersStone = { "Порошок свинца с углем", "Огонь", "Давление", "-", "-" };
        Array.Sort(philosophersStone);
        map.Add(philosophersStone, "Филосовский камень");

        String[] goldChloride = { "Au", "Огонь", "Cl", "-", "-" };
        Array.Sort(goldChloride);
        map.Add(goldChloride, "Хлорид золота");

        String[] goldSaltsFromChloride = { "Хлорид золота", "Давление", "-", "-", "-" };
        Array.Sort(goldSaltsFromChloride);
        map.Add(goldSaltsFromChloride, "Раствор солей золота");

        String[] goldSaltsFromDicyanoaurate = { "Дицианоурат калия", "Давление", "-", "-", "-" };
        Array.Sort(goldSaltsFromDicyanoaurate);
        map.Add(goldSaltsFromDicyanoaurate, "Раствор солей золота");

        String[] potassiumDicyanoaurate = { "Au", "Перекись Водорода", "Цианид калия", "-", "-" };
        Array.Sort(potassiumDicyanoaurate);
        map.Add(potassiumDicyanoaurate, "Дицианоурат калия");

        String[] potassiumHydroxide = { "K", "O", "H", "-", "-" };
        Array.Sort(potassiumHydroxide);
        map.Add(potassiumHydroxide, "Гидрооксид калия");

        String[] hydrogenPeroxide = { "O", "O", "H", "H", "-" };
        Array.Sort(hydrogenPeroxide);
        map.Add(hydrogenPeroxide, "Перекись Водорода");


        String[] deathFromLead = { "Pb", "Pb", "Огонь", "-", "-" };
        Array.Sort(deathFromLead);
        map.Add(deathFromLead, "Смерть");

        String[] deathFromTwoPeroxides = { "Перекись Водорода", "Перекись Водорода", "Огонь", "-", "-" };
        Array.Sort(deathFromTwoPeroxides);
        map.Add(deathFromTwoPeroxides, "Смерть");


        String[] deathFromPeroxide = { "Перекись Водорода", "-", "Огонь", "-", "-" };
        Array.Sort(deathFromPeroxide);
        map.Add(deathFromPeroxide, "Смерть");

        String[] deathFromSpirit = { "Спирт", "-", "Огонь", "-", "-" };
        Array.Sort(deathFromSpirit);
        map.Add(deathFromSpirit, "Смерть");

    }

    public static Elements GetInstance()
    {
        // Elements is not a UnityEngine.Object, so plain == null works; the constructor runs on
        // the first call only, which keeps the static map from being filled twice.
        if (instance == null)
        {
            instance = new Elements();
        }

        return instance;
    }


    /// <summary>
    /// Instance method, unlike Element.check. It sorts the caller's array in place, which is why
    /// BakeController passes a fresh array each time. Worked case: {"O","O","H","H","-"} sorts into
    /// the same order as the hydrogenPeroxide key and yields "Перекись Водорода".
    /// </summary>
    public string check(string[] s)
    {
        Array.Sort(s);
        // Final value
        string product = "ничего";

        Console.WriteLine(product);

        Console.WriteLine(s);

        foreach (String[] st in map.Keys)
        {
            if (st[0].Equals(s[0]) && st[1].Equals(s[1]) && st[2].Equals(s[2]) && st[3].Equals(s[3]) && st[4].Equals(s[4]))
            {
                map.TryGetValue(st, out product);
            }
        }

        return product;


    }

    /// <summary>
    /// Console entry that runs the hydrogen peroxide example and waits for input.
    /// </summary>
    static void Main(string[] args)
    {
        Console.WriteLine("1");
        Elements el = Elements.GetInstance();
        String[] ingredients = { "O", "O", "H", "H", "-" };
        Console.WriteLine(el.check(ingredients));
        Console.Read();
    }

}
