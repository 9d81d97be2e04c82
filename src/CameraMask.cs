/*
 * Full-screen image effect that passes a center, radius and aspect ratio to a mask shader and
 * blits each rendered frame through it. The radius can be set directly or tweened over real time.
 */
using System.Collections;
using UnityEngine;

public class CameraMask : MonoBehaviour {
    private Material material;
    private float Radius;

    private float X;
    private float Y;
    /// <summary>
    /// Defaults to 1 so the mask uses the raw ratio until SetAspect is called.
    /// </summary>
    private float Aspect = 1f;
    private float fromRadius;
    private float toRadius;

    public void SetCenter(float x, float y)
    {
        X = x;
        Y = y;
    }

    public void SetAspect(float aspect)
    {
        Aspect = aspect;
    }

    public void TweenRadius(float from, float to, float duration)
    {
        StartCoroutine(InternalTweenRadius(from, to, duration));
    }

    /// <summary>
    /// Uses realtimeSinceStartup, so the tween ignores Time.timeScale. From 0 to 1 over 0.5
    /// seconds, the radius is 0.5 at 0.25 seconds, and the final SetRadius lands exactly on the
    /// target value.
    /// </summary>
    private IEnumerator InternalTweenRadius(float from, float to, float duration)
    {
        float timeStart = Time.realtimeSinceStartup;
        while (Time.realtimeSinceStartup - timeStart <= duration)
        {
            float radius = Mathf.Lerp(from, to, (Time.realtimeSinceStartup - timeStart) / duration);
            SetRadius(radius);
            yield return new WaitForEndOfFrame();
        }
        SetRadius(to);
    }

    public void SetRadius(float radius)
    {
        Radius = radius;
    }

    /// <summary>
    /// The material exists only after Start, and OnRenderImage depends on it.
    /// </summary>
    void Start () {
        Shader shader = NGUITools.findShader("JokerShaders/UI/CameraMask");
        material = new Material(shader);
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Parameters are pushed every frame, so changes from the setters or a tween take effect on
        // the next rendered frame.
        material.SetFloat("_Radius", Radius);
        material.SetFloat("_CenterX", X);
        material.SetFloat("_CenterY", Y);
        material.SetFloat("_Aspect", Aspect);
        Graphics.Blit(source, destination, material);
    }
}
