/*
 * Unit tests call each script's Update and collision methods directly, with no frame loop, so
 * Start runs only where a test calls it. The constructor resets the shared static Time and Input
 * before every test. The helpers build the scene objects each script needs: Car for aracKontrol,
 * and Crasher and Hit for kameraAanimasyon. All objects ever created stay in one static list
 * across tests, so the flame tests count from a before value rather than from zero.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Time and Input are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs first every time. Time.time is not
    /// reset here, so tests that depend on it set it themselves.
    /// </summary>
    public ScriptTests()
    {
        Time.deltaTime = 0.02f;
        Input.SetAxis("Vertical", 0f);
        Input.SetAxis("Horizontal", 0f);
        Input.SetButton("Jump", false);
    }

    /// <summary>
    /// All four wheels get radius 0.4 and the same rpm, so every wheel reads the same speed.
    /// </summary>
    private static aracKontrol Car(float rpm)
    {
        aracKontrol car = new GameObject().AddComponent<aracKontrol>();
        car.FLWheel = new GameObject().AddComponent<WheelCollider>();
        car.FRWheel = new GameObject().AddComponent<WheelCollider>();
        car.BLWheel = new GameObject().AddComponent<WheelCollider>();
        car.BRWheel = new GameObject().AddComponent<WheelCollider>();
        foreach (WheelCollider wheel in Wheels(car))
        {
            wheel.radius = 0.4f;
            wheel.rpm = rpm;
        }
        car.fl = new GameObject().transform;
        car.fr = new GameObject().transform;
        car.bl = new GameObject().transform;
        car.br = new GameObject().transform;
        return car;
    }

    private static WheelCollider[] Wheels(aracKontrol car)
    {
        return new[] { car.FLWheel, car.FRWheel, car.BLWheel, car.BRWheel };
    }

    [Fact]
    public void DrivingGivesSpeedFromTheFrontLeftWheelAndTorqueBelowMaxSpeed()
    {
        Input.SetAxis("Vertical", 1f);
        aracKontrol car = Car(500f);
        car.Update();
        // 75.4 is 2π × 0.4 m × 500 rpm × 60 / 1000, which is the rim speed in km/h. The reversing
        // car expects the same value at −500 rpm, so the test expects a magnitude.
        Assert.Equal(75.4f, car.currentSpeed, 0.05f);
        Assert.All(Wheels(car), w => Assert.Equal(100f, w.motorTorque));

        aracKontrol reversing = Car(-500f);
        reversing.Update();
        Assert.Equal(75.4f, reversing.currentSpeed, 0.05f);

        aracKontrol fast = Car(1400f);
        fast.Update();
        // By the same arithmetic, 1400 rpm gives about 211 km/h, which is at or above 200, and the
        // test expects no torque there.
        Assert.True(fast.currentSpeed >= 200f);
        Assert.All(Wheels(fast), w => Assert.Equal(0f, w.motorTorque));
    }

    [Fact]
    public void CoastingBrakesLightlyAndCutsTheNextFramesTorque()
    {
        aracKontrol car = Car(500f);
        car.Update();
        // With Vertical at 0, the test expects a brake of 50 on every wheel. The next Update with
        // throttle then expects both torques at 0.
        Assert.All(Wheels(car), w => Assert.Equal(50f, w.brakeTorque));

        Input.SetAxis("Vertical", 1f);
        car.Update();
        Assert.All(Wheels(car), w => Assert.Equal(0f, w.motorTorque));
        Assert.All(Wheels(car), w => Assert.Equal(0f, w.brakeTorque));
    }

    /// <summary>
    /// By the rim-speed arithmetic, these rpm values give about 45, 121, 166 and 211 km/h, and the
    /// expected steer angle falls as speed rises.
    /// </summary>
    [Theory]
    [InlineData(300f, 20f)]
    [InlineData(800f, 15f)]
    [InlineData(1100f, 10f)]
    [InlineData(1400f, 5f)]
    public void SteeringNarrowsWithSpeedAndTurnsTheFrontMeshes(float rpm, float angle)
    {
        Input.SetAxis("Horizontal", 1f);
        aracKontrol car = Car(rpm);
        car.Update();
        Assert.Equal(angle, car.FLWheel.steerAngle);
        Assert.Equal(angle, car.FRWheel.steerAngle);
        // The meshes turn at the top of Update, so they follow the steer angle a frame later.
        car.Update();
        Assert.Equal(angle, car.fl.localEulerAngles.y);
        Assert.Equal(angle, car.fr.localEulerAngles.y);
    }

    [Fact]
    public void HandbrakeBrakesTheFrontFullyAndTheRearByAQuarter()
    {
        Input.SetAxis("Vertical", 1f);
        Input.SetButton("Jump", true);
        aracKontrol car = Car(500f);
        car.Update();
        // With Jump held, the front wheels expect 120 and the rear wheels 30, which is a quarter
        // of the front.
        Assert.Equal(120f, car.FLWheel.brakeTorque);
        Assert.Equal(120f, car.FRWheel.brakeTorque);
        Assert.Equal(30f, car.BLWheel.brakeTorque);
        Assert.Equal(30f, car.BRWheel.brakeTorque);
    }

    [Fact]
    public void WheelMeshesSpinFromTheFrontLeftRpm()
    {
        aracKontrol car = Car(600f);
        car.Update();
        // 600 rpm is 10 turns per second, or 3600° per second, and × 0.02 s that is 72° per
        // Update.
        Assert.All(new[] { car.fl, car.fr, car.bl, car.br }, t => Assert.Equal(72f, t.localEulerAngles.x, 0.001f));
    }

    /// <summary>
    /// This matches the example's setup: field of view 67 and a prefab carrying destroyThisTimed.
    /// Its camera starts at y 0, not 2.
    /// </summary>
    private static kameraAanimasyon Crasher()
    {
        kameraAanimasyon crash = new GameObject().AddComponent<kameraAanimasyon>();
        crash.kamera = new GameObject();
        crash.kamera.AddComponent<Camera>().fieldOfView = 67f;
        crash.Alev = new GameObject();
        crash.Alev.AddComponent<destroyThisTimed>();
        return crash;
    }

    private static Collision Hit(string tag, params Vector3[] points)
    {
        GameObject other = new GameObject();
        other.tag = tag;
        return new Collision(other.AddComponent<Collider>(), points.Select(p => new ContactPoint(p)).ToArray());
    }

    [Fact]
    public void CrashZoomsOutAndRisesThenSettlesBackAtSixtySeven()
    {
        kameraAanimasyon crash = Crasher();
        // A hit tagged zemin is expected to leave the animation state at 0.
        crash.OnCollisionEnter(Hit("zemin", new Vector3(0f, 0f, 1f)));
        crash.Update();
        Assert.Equal(0, crash.animasyonOynat);

        crash.OnCollisionEnter(Hit("wall", new Vector3(0f, 0f, 1f)));
        // Each phase is timed by summing deltaTime until the state changes. At 0.02 s per Update,
        // 0.2 s is about 10 Updates, and the 0.03 tolerance allows about one Update either way.
        float phase1 = 0f;
        while (crash.animasyonOynat == 1)
        {
            crash.Update();
            phase1 += Time.deltaTime;
        }
        Assert.Equal(0.2f, phase1, 0.03f);
        Assert.Equal(71f, crash.kamera.camera.fieldOfView, 0.5f);
        Assert.Equal(0.2f, crash.kamera.transform.position.y, 0.03f);

        float phase2 = 0f;
        while (crash.animasyonOynat == 2)
        {
            crash.Update();
            phase2 += Time.deltaTime;
        }
        // The second phase expects about 20 Updates and an exact return to 67.
        Assert.Equal(0.4f, phase2, 0.03f);
        Assert.Equal(0, crash.animasyonOynat);
        Assert.Equal(67f, crash.kamera.camera.fieldOfView);
    }

    private static destroyThisTimed[] Flames()
    {
        // This also returns every earlier Crasher's prefab and its surviving flames, because the
        // object list is shared across tests.
        return Object.FindObjectsOfType<destroyThisTimed>();
    }

    [Fact]
    public void FlamesSpawnAtEachContactOnEnterAndStayButNotOnTheGround()
    {
        kameraAanimasyon crash = Crasher();
        int before = Flames().Length;
        crash.OnCollisionEnter(Hit("wall", new Vector3(1f, 0f, 2f), new Vector3(-1f, 0f, 2f)));
        // Skip(before) depends on FindObjectsOfType returning objects in creation order, so the
        // new flames come last.
        destroyThisTimed[] spawned = Flames().Skip(before).ToArray();
        Assert.Equal(new[] { 1f, -1f }, spawned.Select(f => f.transform.position.x));
        Assert.All(spawned, f => Assert.Equal(2f, f.transform.position.z));
        Assert.All(spawned, f => Assert.NotSame(crash.Alev, f.gameObject));

        crash.OnCollisionStay(Hit("wall", new Vector3(0f, 0f, 2f), new Vector3(0f, 0f, 3f)));
        // The Stay call has two contacts, so it adds two more flames: 2 + 2 = 4.
        Assert.Equal(before + 4, Flames().Length);

        crash.OnCollisionEnter(Hit("zemin", new Vector3(0f, 0f, 2f)));
        crash.OnCollisionStay(Hit("zemin", new Vector3(0f, 0f, 2f)));
        // A collision with the script's own GameObject's collider is also expected to spawn
        // nothing.
        Collider own = crash.gameObject.AddComponent<Collider>();
        crash.OnCollisionStay(new Collision(own, new[] { new ContactPoint(new Vector3(0f, 0f, 2f)) }));
        Assert.Equal(before + 4, Flames().Length);
    }

    [Fact]
    public void DestroyThisTimedRemovesItsGameObjectAfterDestroyTime()
    {
        // Time.time is set here because it carries over between tests. An object counts as alive
        // only while Time.time is below its deadline, so 0.01 s before the deadline it is alive
        // and exactly at the deadline it is gone.
        Time.time = 10f;
        destroyThisTimed flame = new GameObject().AddComponent<destroyThisTimed>();
        flame.Start();
        Time.time = 10f + flame.destroyTime - 0.01f;
        Assert.True(flame.gameObject);
        Time.time = 10f + flame.destroyTime;
        Assert.False(flame.gameObject);
        // FindObjectsOfType drops dead objects from the list first, so the destroyed flame is not
        // returned.
        Assert.DoesNotContain(flame, Flames());
    }

    [Fact]
    public void SkyboxTakesTheFollowedZAndKeepsItsOwnXAndY()
    {
        skyboxTakip sky = new GameObject().AddComponent<skyboxTakip>();
        sky.transform.position = new Vector3(1f, 2f, 3f);
        sky.takipObje = new GameObject();
        sky.takipObje.transform.position = new Vector3(4f, 5f, 6f);
        sky.Update();
        // Vector3 has no Equals override, so this compares all three fields.
        Assert.Equal(new Vector3(1f, 2f, 6f), sky.transform.position);
    }

    [Fact]
    public void TrafikArabaDrivesTowardNegativeZAndWraps()
    {
        // Each Update moves the car hiz × deltaTime = 10 × 0.5 = 5 units.
        Time.deltaTime = 0.5f;
        trafikAraba car = new GameObject().AddComponent<trafikAraba>();
        car.hiz = 10f;
        car.Update();
        Assert.Equal(-5f, car.transform.position.z);
        car.transform.position = new Vector3(0f, 3f, -511f);
        car.Update();
        // When wrapped past the low end, x and y are expected to stay as they were. Past the high
        // end, y is expected to return to 0.
        Assert.Equal(new Vector3(0f, 3f, 295f), car.transform.position);
        car.transform.position = new Vector3(0f, 3f, 601f);
        car.Update();
        Assert.Equal(new Vector3(0f, 0f, -114f), car.transform.position);
    }

    [Fact]
    public void TrafikAraba1DrivesTowardPositiveZAndWraps()
    {
        Time.deltaTime = 0.5f;
        trafikAraba1 car = new GameObject().AddComponent<trafikAraba1>();
        car.hiz = 10f;
        car.Update();
        Assert.Equal(5f, car.transform.position.z);
        car.transform.position = new Vector3(0f, 3f, -111f);
        car.Update();
        Assert.Equal(new Vector3(0f, 3f, 604f), car.transform.position);
        car.transform.position = new Vector3(0f, 3f, 601f);
        car.Update();
        Assert.Equal(new Vector3(0f, 0f, -104f), car.transform.position);
    }
}
