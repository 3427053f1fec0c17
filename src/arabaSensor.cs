/*
 * Unity component whose Main, Start and Update are all empty, adding no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class arabaSensor : MonoBehaviour
{
    public void Main()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }
}
