/*
 * Moves the object toward positive local z at hiz units per second, wrapping between world z -110
 * and 600.
 */
using System;
using UnityEngine;

[Serializable]
public class trafikAraba1 : MonoBehaviour
{
    public float hiz;

    public void Main()
    {
    }

    public void Update()
    {
        // Jumps to 599, just inside the upper bound, so the check below does not fire too.
        if (base.transform.position.z < -110)
        {
            Vector3 position = base.transform.position;
            position.z = 599f;
            base.transform.position = position;
        }
        // Returns to -109, just above -110, with y flattened to 0.
        if (base.transform.position.z > 600)
        {
            Vector3 position = base.transform.position;
            position.z = -109f;
            position.y = 0f;
            base.transform.position = position;
        }
        Vector3 localPosition = base.transform.localPosition;
        localPosition.z = localPosition.z + (Time.deltaTime * this.hiz);
        base.transform.localPosition = localPosition;
    }
}
