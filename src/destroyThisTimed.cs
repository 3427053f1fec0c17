/*
 * Destroys its GameObject destroyTime seconds after Start runs; five by default, settable in the
 * Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class destroyThisTimed : MonoBehaviour
{
    public float destroyTime = 5f;

    public void Main()
    {
    }

    public void Start()
    {
        UnityEngine.Object.Destroy(this.gameObject, this.destroyTime);
    }

    public void Update()
    {
    }
}
