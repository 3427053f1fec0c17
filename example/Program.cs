// The start: does the Unity engine's part through the stand-in in stubs/. It builds the scene,
// runs frames from the input lines on standard input and prints what the scripts did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// HashSet.Add returns true only the first time it sees a behaviour, so Frame calls Start once
    /// for each one. Entries are never removed.
    /// </summary>
    private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    /// <summary>
    /// Live filters this prefab out, so it never gets Start or Update and its component is not
    /// counted in flames.
    /// </summary>
    private static GameObject alevPrefab;

    public static void Main()
    {
        // Makes the F-formatted output use '.' as the decimal point on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        GameObject araba = new GameObject();
        aracKontrol kontrol = araba.AddComponent<aracKontrol>();
        kontrol.FLWheel = Program.Wheel();
        kontrol.FRWheel = Program.Wheel();
        kontrol.BLWheel = Program.Wheel();
        kontrol.BRWheel = Program.Wheel();
        kontrol.fl = new GameObject().transform;
        kontrol.fr = new GameObject().transform;
        kontrol.bl = new GameObject().transform;
        kontrol.br = new GameObject().transform;
        araba.AddComponent<arabaSensor>();
        kameraAanimasyon kamera = araba.AddComponent<kameraAanimasyon>();
        kamera.kamera = new GameObject();
        kamera.kamera.AddComponent<Camera>().fieldOfView = 67f;
        kamera.kamera.transform.position = new Vector3(0f, 2f, -5f);
        // The prefab's constructor puts it in the live object list like any other object, which is
        // why Live has to filter it out.
        Program.alevPrefab = new GameObject();
        Program.alevPrefab.AddComponent<destroyThisTimed>();
        kamera.Alev = Program.alevPrefab;
        skyboxTakip skybox = new GameObject().AddComponent<skyboxTakip>();
        skybox.takipObje = araba;
        trafikAraba trafik = new GameObject().AddComponent<trafikAraba>();
        trafik.hiz = 20f;
        trafik.transform.position = new Vector3(-3f, 0f, 300f);
        trafikAraba1 trafik1 = new GameObject().AddComponent<trafikAraba1>();
        trafik1.hiz = 20f;
        trafik1.transform.position = new Vector3(3f, 0f, -100f);
        // The wheels are kept in a fixed order so that each frame can set the reported rpm on all
        // four.
        WheelCollider[] wheels = { kontrol.FLWheel, kontrol.FRWheel, kontrol.BLWheel, kontrol.BRWheel };

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A null separator splits on any whitespace, so runs of spaces count once and blank
            // lines are skipped.
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            // A hit or stay line needs a tag in its second word, and a missing tag throws. The two
            // contact points sit 0.5 to each side of the car and 2 ahead of it in z.
            if ((words[0] == "hit") || (words[0] == "stay"))
            {
                GameObject other = new GameObject();
                other.tag = words[1];
                Vector3 car = araba.transform.position;
                ContactPoint[] contacts = { new ContactPoint(new Vector3(car.x - 0.5f, car.y, car.z + 2f)), new ContactPoint(new Vector3(car.x + 0.5f, car.y, car.z + 2f)) };
                Collision collision = new Collision(other.AddComponent<Collider>(), contacts);
                if (words[0] == "hit")
                {
                    kamera.OnCollisionEnter(collision);
                }
                else
                {
                    kamera.OnCollisionStay(collision);
                }
            }
            else
            {
                // A frame line holds a frame count, Vertical, Horizontal, Jump and rpm. Fewer than
                // five words throws, and a non-number throws a FormatException.
                float[] values = words.Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                Input.SetAxis("Vertical", values[1]);
                Input.SetAxis("Horizontal", values[2]);
                Input.SetButton("Jump", values[3] != 0f);
                // The count is truncated, so 2.7 runs 2 frames and 0 or a negative count runs
                // none. The status line still prints.
                for (int i = 0; i < (int)values[0]; i++)
                {
                    Time.deltaTime = 0.02f;
                    foreach (WheelCollider wheel in wheels)
                    {
                        wheel.rpm = values[4];
                    }
                    // The physics step: the car rolls its wheels' circumference times turns this frame.
                    Vector3 position = araba.transform.position;
                    // Example: with radius 0.4 and 500 rpm, each frame moves 2π × 0.4 × 500/60 ×
                    // 0.02 ≈ 0.419, so 50 frames move about 20.9.
                    position.z += 6.2831855f * kontrol.FLWheel.radius * (values[4] / 60f) * Time.deltaTime;
                    araba.transform.position = position;
                    Program.Frame();
                    // Time advances after the scripts run, so each Update sees the time at the
                    // start of its frame, and Destroy deadlines are checked against that time.
                    Time.time += Time.deltaTime;
                }
            }
            // A line is printed after every input line, including hit and stay lines, where no
            // time passes.
            Console.WriteLine(
                $"t={Time.time:F2} speed={kontrol.currentSpeed:F1} motor={kontrol.FLWheel.motorTorque:F0}/{kontrol.BLWheel.motorTorque:F0} " +
                $"brake={kontrol.FLWheel.brakeTorque:F0}/{kontrol.BLWheel.brakeTorque:F0} steer={kontrol.FLWheel.steerAngle:F1} " +
                $"wheel={kontrol.fl.localEulerAngles.x:F1},{kontrol.fl.localEulerAngles.y:F1} z={araba.transform.position.z:F2} " +
                $"sky={skybox.transform.position.z:F2} fov={kamera.kamera.camera.fieldOfView:F2} camY={kamera.kamera.transform.position.y:F2} " +
                $"flames={Program.Live<destroyThisTimed>().Length} traffic={trafik.transform.position.z:F1},{trafik1.transform.position.z:F1}");
        }
    }

    private static WheelCollider Wheel()
    {
        WheelCollider wheel = new GameObject().AddComponent<WheelCollider>();
        wheel.radius = 0.4f;
        return wheel;
    }

    /// <summary>
    /// The live scene objects of a type; the flame prefab is not in the scene.
    /// </summary>
    private static T[] Live<T>() where T : Component
    {
        // The filter compares GameObject references, so copies made by Instantiate pass because
        // each has its own GameObject. FindObjectsOfType also drops dead objects from the list for
        // good.
        return UnityEngine.Object.FindObjectsOfType<T>().Where(c => c.gameObject != Program.alevPrefab).ToArray();
    }

    /// <summary>
    /// Start once before the first Update of each live MonoBehaviour, then Update on each.
    /// </summary>
    private static void Frame()
    {
        // The array is taken once, so behaviours created during this frame's Start or Update wait
        // for the next frame.
        MonoBehaviour[] behaviours = Program.Live<MonoBehaviour>();
        // Every new behaviour gets its Start before any behaviour gets its Update in the same
        // frame.
        foreach (MonoBehaviour behaviour in behaviours.Where(b => Program.started.Add(b)))
        {
            // GetMethod(string) finds only public methods, so a non-public Start or Update is
            // never called, and ?. skips types that have none.
            behaviour.GetType().GetMethod("Start")?.Invoke(behaviour, null);
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            behaviour.GetType().GetMethod("Update")?.Invoke(behaviour, null);
        }
    }
}
