/*
 * Each frame copies takipObje's world z onto this object, leaving its own x and y unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class skyboxTakip : MonoBehaviour
{
    public GameObject takipObje;

    public void Main()
    {
    }

    public void Update()
    {
        Vector3 position = base.transform.position;
        position.z = this.takipObje.transform.position.z;
        base.transform.position = position;
    }
}
