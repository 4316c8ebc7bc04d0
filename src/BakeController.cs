using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BakeController : MonoBehaviour
{
    /// <summary>
    /// Static so ButtonController can clear it after a successful bake; Start replaces it when the
    /// oven loads.
    /// </summary>
    public static List<GameObject> items;
    public Elements element = Elements.GetInstance();
    public Text text;

    // Start is called before the first frame update

    void Start()
    {
        items = new List<GameObject>();
    }

    void OnCollisionEnter(Collision collision)
    {
        // At most five items fit, matching the five recipe slots; any other collision, including
        // non-items, shows the limit message.
        if (collision.gameObject.tag == "Item" && items.Count < 5 )
        {
            items.Add(collision.gameObject);
            collision.gameObject.SetActive(false);
            text.text += " " + collision.gameObject.name.Replace("(Clone)", "");
        }else {
            text.text = " 5 элементов максимум - запускай!";
        }
    }

    /// <summary>
    /// Resets the display but not items, so the same contents are baked again on the next call.
    /// </summary>
    public string Bake()
    {
        text.text = "Внутри печки сейчас:";
        String[] ingredients = { "-", "-", "-", "-", "-" };
        int i = 0;
        foreach (GameObject o in items)
        {
            // Uses the object name with "(Clone)" stripped, so prefab names must equal recipe
            // strings exactly.
            ingredients[i++] = o.name.Replace("(Clone)", "");
        }

        Debug.Log("=============");
        foreach (string s in ingredients)
        {
            Debug.Log(s);
        }
         
        return element.check(ingredients);
    }
}
