/*
 * Spawns ingredient crystals from Resources. Q puts one of each of the seven element prefabs under
 * this object, and a right click within 5 units on a collider tagged "Fire" or "Dav" adds a fire
 * or pressure crystal at that crystal's own spawn point. Spawned copies carry the "(Clone)" suffix
 * that BakeController strips to get ingredient names.
 */
using UnityEngine;
using Random = System.Random;

public class SpawnController : MonoBehaviour
{
    public Transform fireTransform;
    public Transform davTransform;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Each Q press loads and instantiates all seven again, so repeated presses stack
            // duplicates.
            GameObject prefabAu = Resources.Load("BrarerioSofChem/Cristals/Au") as GameObject;
            GameObject prefabC = Resources.Load("BrarerioSofChem/Cristals/C") as GameObject;
            GameObject prefabCl = Resources.Load("BrarerioSofChem/Cristals/Cl") as GameObject;
            GameObject prefabH = Resources.Load("BrarerioSofChem/Cristals/H") as GameObject;
            GameObject prefabK = Resources.Load("BrarerioSofChem/Cristals/K") as GameObject;
            GameObject prefabO = Resources.Load("BrarerioSofChem/Cristals/O") as GameObject;
            GameObject prefabPb = Resources.Load("BrarerioSofChem/Cristals/Pb") as GameObject;

            Instantiate(prefabAu, gameObject.transform);
            Instantiate(prefabC, gameObject.transform);
            Instantiate(prefabCl, gameObject.transform);
            Instantiate(prefabH, gameObject.transform);
            Instantiate(prefabK, gameObject.transform);
            Instantiate(prefabO, gameObject.transform);
            Instantiate(prefabPb, gameObject.transform);





        }

        if (Input.GetButtonDown("Fire2"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // The ray is cast separately for each tag, and a hit on one tag spawns only that tag's
            // crystal.
            if (Physics.Raycast(ray, out hit, 5f) && hit.collider.gameObject.tag == "Fire")
            {
                Instantiate(Resources.Load("BrarerioSofChem/Cristals/Огонь") as GameObject, fireTransform);
            }
            if (Physics.Raycast(ray, out hit, 5f) && hit.collider.gameObject.tag == "Dav")
            {
                Instantiate(Resources.Load("BrarerioSofChem/Cristals/Давление") as GameObject, davTransform);
            }

        }

    }
}
