/*
 * Recipe table and lookup that turns up to five ingredient names into a product name. The private
 * constructor fills the static map with sorted five-slot keys, "-" marking an empty slot, and
 * GetInstance runs it once. check sorts its input the same way and scans the keys for a
 * slot-by-slot match, returning its product or "ничего". checkListObject feeds check with names
 * read from NameColba components.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Element : MonoBehaviour
{
    /// <summary>
    /// Keys are arrays, so the dictionary compares them by reference; lookups by content go through
    /// the scan in check.
    /// </summary>
    public static Dictionary<string[], string> map = new Dictionary<string[], string>();
    private static Element instance;

    /// <summary>
    /// Each recipe is sorted before Add so that check, which sorts its input with the same
    /// Array.Sort, matches regardless of order: {"O","H","H","-","-"} and {"H","H","O","-","-"}
    /// both match the water key. A second run would add a copy of every recipe, since new arrays
    /// never collide as keys.
    /// </summary>
    private Element()
    {
        String[] water = { "H", "H", "O", "-", "-" };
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

    public static Element GetInstance()
    {
        // ReferenceEquals skips Unity's overloaded == on MonoBehaviour, so construction happens
        // only when the reference itself is null.
        if (ReferenceEquals(instance, null))
        {
            instance = new Element();
        }

        return instance;
    }


    /// <summary>
    /// Sorts the caller's array in place, then compares all five slots with every key, so s needs
    /// at least five elements. The value is read back with TryGetValue on the matching key object
    /// itself, the only key the reference-keyed map will find.
    /// </summary>
    public static string check(string[] s)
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
                Console.WriteLine(st);
                map.TryGetValue(st, out product);

            }
        }
        Console.WriteLine(product);
        return product;


    }

    /// <summary>
    /// Copies up to five NameColba names into slots padded with "-"; a sixth item would throw
    /// IndexOutOfRangeException at ingredients[i].
    /// </summary>
    public static string checkListObject(List<GameObject> list)
    {

        int i = 0;
        string[] ingredients = { "-", "-", "-", "-", "-" };
        foreach (GameObject o in list)
        {
            ingredients[i] = o.GetComponent<NameColba>().name;
            i++;
        }

        return check(ingredients);
    }

    /// <summary>
    /// Console entry that prints the result of Elements.check for the hydrogen peroxide recipe and
    /// waits for input.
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
