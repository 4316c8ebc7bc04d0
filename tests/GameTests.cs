/*
 * Drives Game with input lines, one frame each, and checks the lab's objects, texts and transforms
 * afterwards. Lab starts a new Game, whose constructor loads the menu scene, sends PlayGame, and
 * then plays the given lines; Play adds frames to a game already running. Shown and Place read
 * objects through GameObject.Find, which sees only active objects, so an assertion that Find gives
 * null means the object is gone or switched off. Repeating a key needs a line without it in
 * between, because a press counts only when the key was not held on the line before.
 */
using System.Linq;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameTests
{
    private static Game Lab(params string[] lines)
    {
        Game game = new Game();
        // PlayGame reaches MainMenu in this first frame, and the lab is built at the end of that
        // same frame, so the given lines all play in the lab.
        game.Frame("PlayGame");
        Play(game, lines);
        return game;
    }

    private static void Play(Game game, params string[] lines)
    {
        foreach (string line in lines)
        {
            game.Frame(line);
        }
    }

    private static string Shown(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    private static Transform Place(string name)
    {
        return GameObject.Find(name).transform;
    }

    [Test]
    public void MenuLoadsTheLabAndQuits()
    {
        Assert.That(new Game().Frame("PlayGame"), Is.True);
        Assert.That(SceneManager.GetActiveScene().buildIndex, Is.EqualTo(1));
        Assert.That(GameObject.Find("Player"), Is.Not.Null);
        // A second new Game resets to the menu; QuitGame makes Frame return false.
        Assert.That(new Game().Frame("QuitGame"), Is.False);
    }

    [Test]
    public void PlayerWalksAlongItsFacingAndJumpsBackToTheFloor()
    {
        // Mouse_X=45 turns the player to a yaw of 90, as the next test checks, where the facing is
        // (1, 0, 0), so one Vertical=1 frame moves the player along x only.
        Game game = Lab("Mouse_X=45", "Vertical=1");
        Assert.That(Place("Player").position.x, Is.EqualTo(0.24f).Within(0.001f));
        Assert.That(Place("Player").position.z, Is.EqualTo(0f).Within(0.001f));
        Play(game, "Jump", "", "");
        Assert.That(Place("Player").position.y, Is.GreaterThan(0.1f));
        // 100 frames of 0.02 s are two seconds; the controller never lets y go below 0, so the
        // player lands at exactly 0.
        Play(game, Enumerable.Repeat("", 100).ToArray());
        Assert.That(Place("Player").position.y, Is.EqualTo(0f));
    }

    [Test]
    public void MouseTurnsThePlayerAndTiltsTheCameraNoFurtherThanStraightUp()
    {
        Game game = Lab("Mouse_X=45 Mouse_Y=10");
        Assert.That(Place("Player").localEulerAngles.y, Is.EqualTo(90f).Within(0.001f));
        Assert.That(Place("Camera").localEulerAngles.x, Is.EqualTo(-20f).Within(0.001f));
        Assert.That(Cursor.lockState, Is.EqualTo(CursorLockMode.Locked));
        Play(game, "Mouse_Y=100", "Mouse_Y=100");
        // Two more frames at Mouse_Y=100 would tilt far past straight up; the pitch is expected to
        // stop at -90.
        Assert.That(Place("Camera").localEulerAngles.x, Is.EqualTo(-90f));
    }

    [Test]
    public void HandPicksUpAnItemAndThrowsIt()
    {
        Game game = Lab("Q", "Fire1 aim=H(Clone)");
        Assert.That(Shown("HandText"), Is.EqualTo("H"));
        Assert.That(Place("H(Clone)").parent, Is.SameAs(Place("Hand")));
        // The empty line releases Fire1, and the item is thrown then: it leaves the hand and falls
        // under gravity.
        Play(game, "");
        Assert.That(Shown("HandText"), Is.EqualTo(""));
        Assert.That(Place("H(Clone)").parent, Is.Null);
        Assert.That(GameObject.Find("H(Clone)").GetComponent<Rigidbody>().useGravity, Is.True);
        // The press is no item, so aiming at it leaves the hand empty.
        Play(game, "Fire1 aim=Press");
        Assert.That(Place("Hand").childCount, Is.EqualTo(0));
    }

    [Test]
    public void CrystalsFireAndPressureSpawn()
    {
        Lab("Q", "Fire2 aim=17213_Meker_Fisher_burner", "", "Fire2 aim=Press");
        Assert.That(Place("Spawner").childCount, Is.EqualTo(7));
        Assert.That(Place("FireSpawn").GetChild(0).gameObject.name, Is.EqualTo("Огонь(Clone)"));
        Assert.That(Place("DavSpawn").GetChild(0).gameObject.name, Is.EqualTo("Давление(Clone)"));
    }

    [Test]
    public void OvenTakesFiveItemsAndRefusesMoreOrANonItem()
    {
        // hit makes the item and the oven each get OnCollisionEnter; a taken item is expected to
        // leave the scene.
        Game game = Lab("Q", "hit=H(Clone)");
        Assert.That(Shown("OvenText"), Is.EqualTo("Внутри печки сейчас: H"));
        Assert.That(GameObject.Find("H(Clone)"), Is.Null);
        Play(game, "hit=Press");
        Assert.That(Shown("OvenText"), Is.EqualTo(" 5 элементов максимум - запускай!"));
        Play(game, "hit=C(Clone) hit=Cl(Clone) hit=K(Clone) hit=O(Clone) hit=Pb(Clone)");
        Assert.That(Shown("OvenText"), Is.EqualTo(" 5 элементов максимум - запускай!"));
        Assert.That(GameObject.Find("Pb(Clone)"), Is.Not.Null);
    }

    /// <summary>
    /// Four items strike the oven within one line.
    /// </summary>
    private const string Water = "hit=H(Clone) hit=H(Clone) hit=O(Clone) hit=Давление(Clone)";

    [Test]
    public void ButtonBakesWaterIntoAFlaskAndEmptiesTheOven()
    {
        // Q, an empty line, then Q again give two separate presses. E pressed outside the button's
        // zone is expected to leave ButtonText empty.
        Game game = Lab("Q", "", "Q", "Fire2 aim=Press", Water, "E");
        Assert.That(Shown("ButtonText"), Is.EqualTo(""));
        // Entering the button's trigger first is what lets E bake.
        Play(game, "enter=Button", "E");
        Assert.That(Shown("ButtonText"), Is.EqualTo("Вы исспользовали 1 попыток. Рузультат последней Вода"));
        Assert.That(Place("FlaskSpawn").GetChild(0).gameObject.name, Is.EqualTo("Вода(Clone)"));
        Assert.That(BakeController.items, Is.Empty);
    }

    [Test]
    public void FailedMixKeepsItsItemsAndCountsThemTowardsTheLimit()
    {
        Game game = Lab("Q", "", "Q", "hit=H(Clone) hit=O(Clone)", "enter=Button", "E");
        Assert.That(Shown("ButtonText"), Does.EndWith("ничего"));
        Assert.That(BakeController.items, Has.Count.EqualTo(2));
        Play(game, "Fire2 aim=Press", "hit=H(Clone) hit=Давление(Clone)", "E");
        Assert.That(Shown("ButtonText"), Does.EndWith("Вода"));

        game = Lab("Q", "", "Q", "hit=H(Clone) hit=O(Clone)", "enter=Button", "E", "hit=C(Clone) hit=Cl(Clone) hit=K(Clone)");
        Assert.That(BakeController.items, Has.Count.EqualTo(5));
        Play(game, "hit=Pb(Clone)");
        Assert.That(Shown("OvenText"), Is.EqualTo(" 5 элементов максимум - запускай!"));
        Assert.That(BakeController.items, Has.Count.EqualTo(5));
    }

    [Test]
    public void HelpOpensThePanelOfTheZoneAndClosesOnTheNextPress()
    {
        // The empty line after each H releases it, so the next H counts as a new press.
        Game game = Lab("H", "");
        Assert.That(GameObject.Find("Help0"), Is.Not.Null);
        Play(game, "H", "", "enter=LightCristal", "H", "");
        Assert.That(GameObject.Find("Help0"), Is.Null);
        Assert.That(GameObject.Find("Help1"), Is.Not.Null);
        Play(game, "H", "", "enter=17213_Meker_Fisher_burner", "H", "");
        Assert.That(GameObject.Find("Help2"), Is.Not.Null);
        Play(game, "H", "", "exit=17213_Meker_Fisher_burner", "H", "");
        Assert.That(GameObject.Find("Help0"), Is.Not.Null);
    }
}
