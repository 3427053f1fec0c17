/*
 * On hitting anything not tagged zemin, spawns an Alev copy at each contact point and starts a
 * two-phase camera effect. OnCollisionStay keeps spawning copies on each physics step the contact
 * lasts. Update runs phase 1 for 0.2 s, widening the field of view and raising the camera, then
 * phase 2 for 0.4 s, partly undoing it, then snaps the field of view to 67 and resets the timer.
 */
using System;
using UnityEngine;

[Serializable]
public class kameraAanimasyon : MonoBehaviour
{
    public GameObject Alev;
    /// <summary>
    /// 0 idle, 1 rising, 2 settling; a new hit sets 1 without resetting saniye, so phase 1 runs for
    /// whatever time remains.
    /// </summary>
    public int animasyonOynat;
    public GameObject kamera;
    /// <summary>
    /// Countdown for the current phase: 0.2 seconds in phase 1, 0.4 in phase 2.
    /// </summary>
    public float saniye = 0.2f;

    public void Main()
    {
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag != "zemin")
        {
            this.animasyonOynat = 1;
            if ((collision.transform != this.transform) && (collision.contacts.Length != 0))
            {
                for (int i = 0; i < collision.contacts.Length; i++)
                {
                    UnityEngine.Object.Instantiate(this.Alev, collision.contacts[i].point, Quaternion.identity);
                }
            }
        }
    }

    public void OnCollisionStay(Collision collision)
    {
        if (((collision.collider.tag != "zemin") && (collision.transform != this.transform)) && (collision.contacts.Length != 0))
        {
            for (int i = 0; i < collision.contacts.Length; i++)
            {
                UnityEngine.Object.Instantiate(this.Alev, collision.contacts[i].point, Quaternion.identity);
            }
        }
    }

    public void Update()
    {
        if (this.animasyonOynat == 1)
        {
            this.saniye -= Time.deltaTime;
            // Phase 1 widens by about 4 degrees (20*0.2) and raises the camera about 0.2 units.
            this.kamera.camera.fieldOfView += 20f * Time.deltaTime;
            Vector3 pos = this.kamera.transform.position;
            pos.y = pos.y + Time.deltaTime;
            this.kamera.transform.position = pos;
        }
        // Phase 2 takes back about 4 degrees (10*0.4) and lowers the camera by about 0.2 units.
        if (this.animasyonOynat == 2)
        {
            this.saniye -= Time.deltaTime;
            this.kamera.camera.fieldOfView -= 10f * Time.deltaTime;
            Vector3 pos = this.kamera.transform.position;
            pos.y = pos.y - (Time.deltaTime / 2);
            this.kamera.transform.position = pos;
        }
        // After switching, the phase 2 check below sees the new 0.4 timer, so phase 2 does not end
        // in the same frame.
        if ((this.saniye < 0) && (this.animasyonOynat == 1))
        {
            this.saniye = 0.4f;
            this.animasyonOynat = 2;
        }
        if ((this.saniye < 0) && (this.animasyonOynat == 2))
        {
            this.animasyonOynat = 0;
            // Snaps to a fixed 67 rather than the value before the hit; the camera height is left
            // wherever phase 2 ends.
            this.kamera.camera.fieldOfView = 67f;
            this.saniye = 0.2f;
        }
    }
}
