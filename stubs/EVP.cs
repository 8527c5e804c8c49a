// Stand-in for Edy's Vehicle Physics (EVP): a small kinematic car. Throttle and brake change the speed,
// the car moves along its heading, steering turns it, and its Rigidbody velocity follows the motion.
using System;
using UnityEngine;

namespace EVP
{
    public class VehicleController : MonoBehaviour
    {
        public float speed;
        public float throttleInput;
        public float brakeInput;
        public float steerInput;
        public float maxDriveSlip = 4f;
        public float tcRatio = 1f;

        public float maxSpeed = 40f;
        public float acceleration = 6f;
        public float braking = 12f;
        public float turnRate = 60f;
        public float grip = 3f;
        Vector3 moveDirection;

        public void ResetVehicle()
        {
            speed = 0;
            throttleInput = brakeInput = steerInput = 0;
            moveDirection = transform.forward;
            Rigidbody body = GetComponent<Rigidbody>();
            if (body != null) body.velocity = Vector3.zero;
        }

        void Update()
        {
            Rigidbody body = GetComponent<Rigidbody>();
            if (body != null && body.isKinematic)
            {
                speed = 0;
                body.velocity = Vector3.zero;
                return;
            }
            float dt = Time.deltaTime;
            speed = Math.Clamp(speed + throttleInput * acceleration * dt, -maxSpeed, maxSpeed);
            float stop = brakeInput * braking * dt;
            speed = Math.Abs(speed) <= stop ? 0 : speed - Math.Sign(speed) * stop;
            transform.eulerAngles = transform.eulerAngles + new Vector3(0, steerInput * turnRate * dt * Math.Sign(speed), 0);
            // The direction of travel lags the heading, so a hard turn at speed slides.
            moveDirection = (moveDirection + (transform.forward - moveDirection) * Math.Min(1f, grip * dt)).normalized;
            if (moveDirection.magnitude == 0) moveDirection = transform.forward;
            transform.position = transform.position + moveDirection * speed * dt;
            if (body != null) body.velocity = moveDirection * speed;
        }
    }

    public class VehicleCameraController : MonoBehaviour
    {
        public enum Mode { Fixed, SmoothFollow, MouseOrbit }
        public Mode mode;
    }

    public class VehicleStandardInput : MonoBehaviour { public bool m_doReset; }

    public class VehicleAudio : MonoBehaviour { }

    public class VehicleManager : MonoBehaviour
    {
        public VehicleController[] vehicles;
        public VehicleController m_currentVehicle;
        public int m_currentVehicleIdx;
        public VehicleCameraController cameraController;

        public void SelectVehicle(int index)
        {
            for (int i = 0; i < vehicles.Length; i++) vehicles[i].enabled = i == index;
            m_currentVehicleIdx = index;
            m_currentVehicle = vehicles[index];
        }

        public void SelectNextVehicle() { SelectVehicle((m_currentVehicleIdx + 1) % vehicles.Length); }
        public void SelectPreviousVehicle() { SelectVehicle((m_currentVehicleIdx + vehicles.Length - 1) % vehicles.Length); }
        public void DisableVehicle(VehicleController vehicle) { vehicle.enabled = false; }
    }
}
