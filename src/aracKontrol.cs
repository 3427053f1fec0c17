/*
 * Drives a four-wheel vehicle through Unity WheelColliders from the Vertical and Horizontal axes
 * and the Jump button, and turns four mesh transforms to match. Each Update derives currentSpeed
 * from FLWheel, spins and steers the meshes, then sets motor torque, a coasting brake, steering
 * angle and a handbrake in that order. Later brake writes overwrite earlier ones in the same
 * frame, so the order of these blocks decides the torque the wheels finally get.
 */
using System;
using UnityEngine;

[Serializable]
public class aracKontrol : MonoBehaviour
{
    public WheelCollider FLWheel;
    public WheelCollider FRWheel;
    public WheelCollider BLWheel;
    public WheelCollider BRWheel;
    public Transform fl;
    public Transform fr;
    public Transform bl;
    public Transform br;
    /// <summary>
    /// True while moving with the Vertical axis released; it then cuts motor torque and holds a 50
    /// brake torque on every wheel.
    /// </summary>
    public bool yavasla;
    /// <summary>
    /// Never negative after Update, so reverse and forward travel fall in the same speed bands.
    /// </summary>
    public float currentSpeed;
    private float maxSpeed;
    private float motorTorque;
    private float brakeTorque;

    /// <summary>
    /// Tuning defaults are set here; being private, they are not exposed in the Inspector.
    /// </summary>
    public aracKontrol()
    {
        this.motorTorque = 100f;
        this.brakeTorque = 120f;
        this.maxSpeed = 200f;
    }

    public void Main()
    {
    }

    public void OnTekerDondur()
    {
        // Front mesh yaw becomes the collider's steer angle minus the mesh's current local z
        // angle; the other read Euler components are written back unchanged.
        Vector3 flAngles = this.fl.localEulerAngles;
        flAngles.y = this.FLWheel.steerAngle - this.fl.localEulerAngles.z;
        this.fl.localEulerAngles = flAngles;
        Vector3 frAngles = this.fr.localEulerAngles;
        frAngles.y = this.FRWheel.steerAngle - this.fr.localEulerAngles.z;
        this.fr.localEulerAngles = frAngles;
    }

    public void Start()
    {
    }

    /// <summary>
    /// All four meshes spin from FLWheel's rpm. For example, 600 rpm at 0.02 s per frame gives
    /// 600/60*360*0.02 = 72 degrees.
    /// </summary>
    public void TekerDondur()
    {
        this.fr.Rotate(new Vector3((((this.FLWheel.rpm / 60f) * 360f) * Time.deltaTime), 0f, 0f));
        this.fl.Rotate(new Vector3((((this.FLWheel.rpm / 60f) * 360f) * Time.deltaTime), 0f, 0f));
        this.br.Rotate(new Vector3((((this.FLWheel.rpm / 60f) * 360f) * Time.deltaTime), 0f, 0f));
        this.bl.Rotate(new Vector3((((this.FLWheel.rpm / 60f) * 360f) * Time.deltaTime), 0f, 0f));
    }

    public void Update()
    {
        // Circumference 2πr times rpm times 60 over 1000, which is km/h when radius is in metres:
        // r=0.4 and rpm=500 give 2.513*30, about 75.4.
        this.currentSpeed = (((2f * Mathf.PI) * this.FLWheel.radius) * ((this.FLWheel.rpm * 60f) / 1000f));
        // Reversing gives negative rpm; the absolute value keeps the speed checks sign-free.
        this.currentSpeed = Mathf.Abs(this.currentSpeed);
        this.TekerDondur();
        this.OnTekerDondur();
        // Reads yavasla as left by the previous frame, since it is recomputed only further down.
        if ((this.currentSpeed < this.maxSpeed) && !this.yavasla)
        {
            this.FLWheel.motorTorque = Input.GetAxis("Vertical") * this.motorTorque;
            this.FRWheel.motorTorque = Input.GetAxis("Vertical") * this.motorTorque;
            this.BLWheel.motorTorque = Input.GetAxis("Vertical") * this.motorTorque;
            this.BRWheel.motorTorque = Input.GetAxis("Vertical") * this.motorTorque;
        }
        else
        {
            this.FLWheel.motorTorque = 0f;
            this.FRWheel.motorTorque = 0f;
            this.BLWheel.motorTorque = 0f;
            this.BRWheel.motorTorque = 0f;
        }
        // The axis reads exactly zero only when released, so any held input clears coasting.
        if ((this.currentSpeed > 0) && (Input.GetAxis("Vertical") == 0))
        {
            this.yavasla = true;
        }
        else
        {
            this.yavasla = false;
        }
        if (this.yavasla)
        {
            this.BLWheel.brakeTorque = 50f;
            this.BRWheel.brakeTorque = 50f;
            this.FLWheel.brakeTorque = 50f;
            this.FRWheel.brakeTorque = 50f;
        }
        else
        {
            this.BLWheel.brakeTorque = 0f;
            this.BRWheel.brakeTorque = 0f;
            this.FLWheel.brakeTorque = 0f;
            this.FRWheel.brakeTorque = 0f;
        }
        // Steering narrows in speed bands: 20 from rest, 15, 10, then 5 degrees at 200 and above.
        if ((this.currentSpeed >= 0) && (this.currentSpeed < 100))
        {
            this.FLWheel.steerAngle = Input.GetAxis("Horizontal") * 20f;
            this.FRWheel.steerAngle = Input.GetAxis("Horizontal") * 20f;
        }
        else if ((this.currentSpeed >= 100) && (this.currentSpeed < 150))
        {
            this.FLWheel.steerAngle = Input.GetAxis("Horizontal") * 15f;
            this.FRWheel.steerAngle = Input.GetAxis("Horizontal") * 15f;
        }
        else if ((this.currentSpeed >= 150) && (this.currentSpeed < 200))
        {
            this.FLWheel.steerAngle = Input.GetAxis("Horizontal") * 10f;
            this.FRWheel.steerAngle = Input.GetAxis("Horizontal") * 10f;
        }
        else
        {
            this.FLWheel.steerAngle = Input.GetAxis("Horizontal") * 5f;
            this.FRWheel.steerAngle = Input.GetAxis("Horizontal") * 5f;
        }
        // Handbrake overrides the coasting brake: front wheels get 120, rears 120/4 = 30.
        if ((this.currentSpeed > 0) && Input.GetButton("Jump"))
        {
            this.FLWheel.brakeTorque = this.brakeTorque;
            this.FRWheel.brakeTorque = this.brakeTorque;
            this.BLWheel.brakeTorque = this.brakeTorque / 4;
            this.BRWheel.brakeTorque = this.brakeTorque / 4;
        }
        else if (!Input.GetButton("Jump") && !this.yavasla)
        {
            // Skipped while coasting, so the 50 coasting brake set above survives the frame.
            this.FLWheel.brakeTorque = 0f;
            this.FRWheel.brakeTorque = 0f;
            this.BLWheel.brakeTorque = 0f;
            this.BRWheel.brakeTorque = 0f;
        }
    }
}
