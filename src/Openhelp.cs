/*
 * Toggles one of three help panels with H. The panel is chosen by whitch, which the trigger
 * handlers set from the name of the object this one is inside.
 */
using UnityEngine;
public class Openhelp : MonoBehaviour
{
    public Elements el = Elements.GetInstance();
    public GameObject help0;
    public GameObject help1;
    public GameObject help2;
    public int whitch;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.H))
        {
            // If any panel is open, H closes all three; otherwise only the panel for whitch 0, 1
            // or 2 opens, and any other value opens none.
            if (help0.activeSelf || help1.activeSelf || help2.activeSelf)
            {
                help0.SetActive(false);
                help1.SetActive(false);
                help2.SetActive(false);
            }
            else
            {
                if (whitch == 0)
                {
                    help0.SetActive(true);
                }
                if (whitch == 1)
                {
                    help1.SetActive(true);
                }
                if (whitch == 2)
                {
                    help2.SetActive(true);
                }
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "LightCristal")
        {
            Debug.Log("1");
            whitch = 1;
        }
        if (other.gameObject.name == "17213_Meker_Fisher_burner")
        {
            Debug.Log("2");
            whitch = 2;
        }
    }

    /// <summary>
    /// Leaving either named object resets whitch to 0, even while this object is still inside the
    /// other one.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "LightCristal")
        {
            whitch = 0;
        }
        if (other.gameObject.name == "17213_Meker_Fisher_burner")
        {
            whitch = 0;
        }
    }
}
