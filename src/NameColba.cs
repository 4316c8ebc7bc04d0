using UnityEngine;

/// <summary>
/// Holds the recipe name read by Element.checkListObject and shown by HandController on pickup.
/// </summary>
public class NameColba : MonoBehaviour
{
    public  string name;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
