/*
 * Checks the recipe lookup without running Game. Elements matches an array of five slots, with "-"
 * for an empty one, and names the product or "ничего". Element matches a list of flask objects
 * that carry NameColba components. The last test runs Elements' private Main by reflection with
 * console output captured.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NUnit.Framework;
using UnityEngine;

public class RecipeTests
{
    [Test]
    public void ElementsFindsARecipeInAnyOrderAndNothingForAMixItLacks()
    {
        Elements elements = Elements.GetInstance();
        Assert.That(elements.check(new[] { "Давление", "-", "O", "H", "H" }), Is.EqualTo("Вода"));
        Assert.That(elements.check(new[] { "H", "H", "O", "-", "-" }), Is.EqualTo("ничего"));
    }

    [Test]
    public void ElementMakesWaterWithoutPressureFromTheNamesOfItsObjects()
    {
        Element.GetInstance();
        List<GameObject> flasks = new List<GameObject>();
        foreach (string name in new[] { "O", "H", "H" })
        {
            flasks.Add(new GameObject("Flask"));
            flasks[flasks.Count - 1].AddComponent<NameColba>().name = name;
        }
        Assert.That(Element.checkListObject(flasks), Is.EqualTo("Вода"));
    }

    [Test]
    public void MainPrintsTheCheckOfTheRecipeTable()
    {
        StringWriter output = new StringWriter();
        TextWriter before = Console.Out;
        Console.SetOut(output);
        // Any console read in Main gets one empty line instead of the runner's input.
        Console.SetIn(new StringReader("\n"));
        try
        {
            typeof(Elements).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
        }
        finally
        {
            // Restored in finally, so a Main that throws does not leave later tests writing into
            // the StringWriter.
            Console.SetOut(before);
        }
        Assert.That(output.ToString(), Does.Contain("Перекись Водорода"));
    }
}
