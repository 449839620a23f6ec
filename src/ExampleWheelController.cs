/*
 * Turns arrow-key input into torque about the Rigidbody's local X axis and mirrors the resulting
 * spin into a shader float, so a motion-vector material can fake visible wheel rotation. Start
 * caches the Rigidbody and raises its spin cap, and Update relies on that cache.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
    private static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }

    public float acceleration;
    public Renderer motionVectorRenderer;
    Rigidbody m_Rigidbody;

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        m_Rigidbody.maxAngularVelocity = 100f;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(-1f * acceleration, 0f, 0f), ForceMode.VelocityChange);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(1f * acceleration, 0f, 0f), ForceMode.VelocityChange);
        }

        // Update motion vectors, fake it so it looks like there's actual wheel rotation

        var amount = -m_Rigidbody.angularVelocity.x / 100f;

        // Example: an X spin of -40 gives 0.4, which is clamped to 0.25; without a renderer only
        // the torque applies.
        if (motionVectorRenderer)
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(amount, -.25f, .25f));
    }
}
