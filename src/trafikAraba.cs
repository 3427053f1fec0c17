/*
 * Moves the object toward negative local z at hiz units per second and wraps it between world z
 * bounds.
 */
using System;
using UnityEngine;

[Serializable]
public class trafikAraba : MonoBehaviour
{
    public float hiz;

    public void Main()
    {
    }

    public void Update()
    {
        // Below -510 it jumps to 300; above 600 it goes to -109 with y reset to 0.
        if (base.transform.position.z < -510)
        {
            Vector3 position = base.transform.position;
            position.z = 300f;
            base.transform.position = position;
        }
        if (base.transform.position.z > 600)
        {
            Vector3 position = base.transform.position;
            position.z = -109f;
            position.y = 0f;
            base.transform.position = position;
        }
        // Movement is in local space while the bounds test world space.
        Vector3 localPosition = base.transform.localPosition;
        localPosition.z = localPosition.z - (Time.deltaTime * this.hiz);
        base.transform.localPosition = localPosition;
    }
}
