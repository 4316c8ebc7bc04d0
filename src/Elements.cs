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
    /// Keys are string arrays compared by reference, so lookups go through the element-by-element
    /// loop in check, not through the dictionary's own hashing.
    /// </summary>
    public static Dictionary<string[], string> map = new Dictionary<string[], string>();
    /// <summary>
    /// Fills the shared static map; only runs once because GetInstance caches the instance. Each
    /// key is five slots padded with "-" and sorted so input order does not matter.
    /// </summary>
    private Elements()
    {
        String[] H2 = { "H", "H", "O", "Давление", "-" };
        Array.Sort(H2);
        map.Add(H2, "Вода");

        String[] H1PlusO = { "Pb", "Огонь", "-", "-", "-" };
        Array.Sort(H1PlusO);
        map.Add(H1PlusO, "Окись Свинца");

        String[] PbPlusCa = { "Суприк свинца", "Огонь", "Спирт", "-", "-" };
        Array.Sort(PbPlusCa);
        map.Add(PbPlusCa, "Камедь");

        String[] HCPlusNe = { "C", "O", "H", "-", "-" };
        Array.Sort(HCPlusNe);
        map.Add(HCPlusNe, "Сахар");

        String[] HPlusNe = { "Сахар", "Вода", "Огонь", "-", "-" };
        Array.Sort(HPlusNe);
        map.Add(HPlusNe, "Спирт");

        String[] PbPks = { "Камедь", "Давление", "-", "-", "-" };
        Array.Sort(PbPks);
        map.Add(PbPks, "Порошок свинца с углем");

        String[] PbPkPlusO = { "Порошок свинца с углем", "Огонь", "Давление", "-", "-" };
        Array.Sort(PbPkPlusO);
        map.Add(PbPkPlusO, "Филосовский камень");

        String[] AuCl = { "Au", "Огонь", "Cl", "-", "-" };
        Array.Sort(AuCl);
        map.Add(AuCl, "Хлорид золота");

        String[] AuClPlusO = { "Хлорид золота", "Давление", "-", "-", "-" };
        Array.Sort(AuClPlusO);
        map.Add(AuClPlusO, "Раствор солей золота");

        String[] AuCNPlusO = { "Дицианоурат калия", "Давление", "-", "-", "-" };
        Array.Sort(AuCNPlusO);
        map.Add(AuCNPlusO, "Раствор солей золота");

        String[] AuH2O2CNK = { "Au", "Перекись Водорода", "Цианид калия", "-", "-" };
        Array.Sort(AuH2O2CNK);
        map.Add(AuH2O2CNK, "Дицианоурат калия");

        String[] CNKPlusO = { "K", "O", "H", "-", "-" };
        Array.Sort(CNKPlusO);
        map.Add(CNKPlusO, "Гидрооксид калия");

        String[] H2O2 = { "O", "O", "H", "H", "-" };
        Array.Sort(H2O2);
        map.Add(H2O2, "Перекись Водорода");


        String[] Pb2PlusO = { "Pb", "Pb", "Огонь", "-", "-" };
        Array.Sort(Pb2PlusO);
        map.Add(Pb2PlusO, "Смерть");

        String[] H2O2PlusO = { "Перекись Водорода", "Перекись Водорода", "Огонь", "-", "-" };
        Array.Sort(H2O2PlusO);
        map.Add(H2O2PlusO, "Смерть");


        String[] H2O2PlusO2 = { "Перекись Водорода", "-", "Огонь", "-", "-" };
        Array.Sort(H2O2PlusO2);
        map.Add(H2O2PlusO2, "Смерть");

        String[] HPlusO = { "Спирт", "-", "Огонь", "-", "-" };
        Array.Sort(HPlusO);
        map.Add(HPlusO, "Смерть");

    }

    public static Elements GetInstance()
    {
        if (instance == null)
        {
            instance = new Elements();
        }

        return instance;
    }


    /// <summary>
    /// Sorts the caller's array in place, then compares all five slots against every key; a match
    /// needs the same items including the same number of "-" padding slots.
    /// </summary>
    public string check(string[] s)
    {
        Array.Sort(s);
        // Final value
        string compost = "ничего";

        Console.WriteLine(compost);

        Console.WriteLine(s);

        // If several keys match, the last one iterated wins; with no match the result stays
        // "ничего".
        foreach (String[] st in map.Keys)
        {
            if (st[0].Equals(s[0]) && st[1].Equals(s[1]) && st[2].Equals(s[2]) && st[3].Equals(s[3]) && st[4].Equals(s[4]))
            {
                map.TryGetValue(st, out compost);
            }
        }

        return compost;


    }

    static void Main(string[] args)
    {
        Console.WriteLine("1");
        Elements el = Elements.GetInstance();
        String[] fe = { "O", "O", "H", "H", "-" };
        Console.WriteLine(el.check(fe));
        Console.Read();
    }

}
