/*
 * While Fire1 is held, keeps an "Item" hit by a mouse ray within distance as a child of this
 * object, then throws it on release. Update calls PickupItem every frame, and both pickup and
 * release go through that method.
 */
using UnityEngine;
using UnityEngine.UI;

public class HandController : MonoBehaviour
{
    public float distance = 5f;
    public Text text;

    void PickupItem()
    {
        RaycastHit hit;
        if (Input.GetButtonDown("Fire1") && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, distance))
        {
            if (hit.collider.gameObject.tag == "Item")
            {
                GameObject item = hit.collider.gameObject;
                // For an item without a NameColba, GetComponent returns null; the resulting
                // exception is caught and the label keeps its previous text.
                try
                {
                    text.text = item.GetComponent<NameColba>().name;
                }
                catch (System.Exception e)
                {
                    
                  
                }
              
                item.transform.parent = transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localEulerAngles = Vector3.zero;
                item.GetComponent<Rigidbody>().useGravity = false;
                item.GetComponent<Rigidbody>().freezeRotation = true;
            }
        }
        // Child 0 is taken to be the held item, so any other child of this object would be the one
        // thrown.
        if (Input.GetButtonUp("Fire1") && transform.childCount > 0)
        {
            transform.GetChild(0).gameObject.transform.position = transform.position;
            // The impulse scales with fixedDeltaTime: at 0.02 it is 200 along forward plus 200
            // along up.
            transform.GetChild(0).gameObject.GetComponent<Rigidbody>().AddForce(((transform.forward * 10000) + (transform.up * 10000)) * Time.fixedDeltaTime);
            text.text = "";

            transform.GetChild(0).gameObject.GetComponent<Rigidbody>().useGravity = true;
            transform.GetChild(0).gameObject.GetComponent<Rigidbody>().freezeRotation = false;
            transform.GetChild(0).gameObject.transform.parent = null;

        }
    }
    // Update is called once per frame
    void Update()
    {
        PickupItem();
    }
}
