using UnityEngine;

/// <summary>
/// Shakes the camera by Perlin noise about its rest position while shakeDuration is above 0,
/// counting it down, then puts the camera back.
/// </summary>
public class PerlinShake : MonoBehaviour
{
    public static float shakeDuration;
    public float magnitude = 0.3f;
    public float frequency = 25f;
    private Vector3 rest;

    void Start()
    {
        rest = transform.position;
    }

    void Update()
    {
        if (shakeDuration > 0)
        {
            float t = Time.time * frequency;
            transform.position = rest + new Vector3(Mathf.PerlinNoise(t, 0f) - 0.5f, Mathf.PerlinNoise(0f, t) - 0.5f, 0f) * magnitude;
            shakeDuration -= Time.deltaTime;
            if (shakeDuration <= 0)
            {
                transform.position = rest;
            }
        }
    }
}
