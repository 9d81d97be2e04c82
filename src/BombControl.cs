using UnityEngine;

/// <summary>
/// A burst of the first battle's scenery (FstChapter): plays its explosion again and again, each
/// time after the effect has run its length (EfxTime.TotalTime where the prefab has one) and a
/// short random pause, until FstChapter destroys it.
/// </summary>
public class BombControl : MonoBehaviour
{
	private float mWait;

	void Start()
	{
		mWait = NextWait();
	}

	void Update()
	{
		mWait -= Time.deltaTime;
		if (mWait > 0)
		{
			return;
		}
		ParticleSystem ps = particleSystem;
		if (ps != null)
		{
			ps.Stop();
			ps.Clear();
			ps.Play();
		}
		mWait = NextWait();
	}

	private float NextWait()
	{
		EfxTime efxTime = GetComponent<EfxTime>();
		float length = efxTime != null ? efxTime.TotalTime : 1.5f;
		return length + Random.Range(0.5f, 2f);
	}
}
