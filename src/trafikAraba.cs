using System;
using UnityEngine;

/// <summary>
/// Traffic car driving toward negative z at hiz units per second. It wraps to 300 below -510, and
/// to -109 above 600.
/// </summary>
[Serializable]
public class trafikAraba : MonoBehaviour
{
    public float hiz;

    public void Main()
    {
    }

    public void Update()
    {
        // Bounds are tested on world z, but motion is applied to local z.
        if (base.transform.position.z < -510)
        {
            Vector3 position = base.transform.position;
            position.z = 300f;
            base.transform.position = position;
        }
        if (base.transform.position.z > 600)
        {
            Vector3 vector4 = base.transform.position;
            vector4.z = -109f;
            base.transform.position = vector4;
            Vector3 vector6 = base.transform.position;
            vector6.y = 0f;
            base.transform.position = vector6;
        }
        float num8 = base.transform.localPosition.z - (Time.deltaTime * this.hiz);
        Vector3 localPosition = base.transform.localPosition;
        localPosition.z = num8;
        base.transform.localPosition = localPosition;
    }
}
