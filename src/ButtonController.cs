/*
 * Lets the player press E while inside this object's trigger to run the oven's recipe check,
 * report the attempt count and result, and spawn the resulting flask prefab at spawn. The oven's
 * BakeController is found by scene object name in Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ButtonController : MonoBehaviour
{
    public Element element = Element.GetInstance();
    public Transform spawn;
    private bool isPlayerNear;
    public Text text;
    private int attempts;
    private BakeController bake;

    // Start is called before the first frame update
    void Start()
    {
        bake = GameObject.Find("17211_Hot_air_oven_v1").GetComponent<BakeController>();


    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player")
        {
            isPlayerNear = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "Player")
        {
            isPlayerNear = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E) && isPlayerNear)
        {
            attempts++;
            text.text = $"Вы исспользовали {attempts} попыток. Рузультат последней {bake.Bake()}";
            // The product name is also the prefab name under Resources; "ничего" or a name with no
            // prefab loads null, so nothing spawns and the oven keeps its items.
            GameObject newProduct = Resources.Load("BrarerioSofChem/Flasks/" + bake.Bake()) as GameObject;
            if (newProduct != null)
            {
                Instantiate(newProduct, spawn);
                // Assigns a fresh list to the static field so the oven's next batch starts empty;
                // the objects hidden on entry are not reactivated here.
                BakeController.items = new List<GameObject>();
            }
        }
    }
}
