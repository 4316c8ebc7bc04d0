using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Same recipe table as Elements except water here needs no "Давление".
/// </summary>
public class Element : MonoBehaviour
{
    public static Dictionary<string[], string> map = new Dictionary<string[], string>();
    private static Element instance;

    private Element()
    {
        String[] H2 = { "H", "H", "O", "-", "-" };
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

    public static Element GetInstance()
    {
        if (ReferenceEquals(instance, null))
        {
            instance = new Element();
        }

        return instance;
    }


    /// <summary>
    /// Same matching rules as Elements.check: the input is sorted in place and the last matching
    /// key wins.
    /// </summary>
    public static string check(string[] s)
    {
        Array.Sort(s);
        // Final value
        string compost = "ничего";

        Console.WriteLine(compost);

        Console.WriteLine(s);

        foreach (String[] st in map.Keys)
        {
            if (st[0].Equals(s[0]) && st[1].Equals(s[1]) && st[2].Equals(s[2]) && st[3].Equals(s[3]) && st[4].Equals(s[4]))
            {
                Console.WriteLine(st);
                map.TryGetValue(st, out compost);

            }
        }
        Console.WriteLine(compost);
        return compost;


    }

    /// <summary>
    /// Reads NameColba.name instead of the object name; more than five objects would overrun the
    /// five-slot array.
    /// </summary>
    public static string checkListObject(List<GameObject> list)
    {

        int i = 0;
        string[] stringArray = { "-", "-", "-", "-", "-" };
        foreach (GameObject o in list)
        {
            String name = o.name;
            NameColba colb = o.GetComponent<NameColba>();

            stringArray[i] = colb.name;
            i++;
        }

        return check(stringArray);
    }

    /// <summary>
    /// Calls Elements, not this class, so it checks the other recipe table.
    /// </summary>
    static void Main(string[] args)
    {
        Console.WriteLine("1");
        Elements el = Elements.GetInstance();
        String[] fe = { "O", "O", "H", "H", "-" };
        Console.WriteLine(el.check(fe));
        Console.Read();



    }




}
