/*
 * Start and Update are empty, so the component adds no behaviour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LightCristal : MonoBehaviour
{

    void Start()
    {

    }


    void Update()
    {


    }

}
