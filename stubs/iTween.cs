// Small replacement for the iTween library (not iTween): ShakeRotation only.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Quaternion rest;
	Vector3 amount;
	float left;

	/// <summary>
	/// Shakes the target's local rotation by random angles up to amount for time seconds, then
	/// puts it back. A second call while shaking goes on from the same rest rotation.
	/// </summary>
	public static void ShakeRotation(GameObject target, Vector3 amount, float time)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		if (tween.left <= 0) tween.rest = target.transform.localRotation;
		tween.amount = amount;
		tween.left = time;
	}

	void Update()
	{
		if (left <= 0) return;
		left -= Time.deltaTime;
		transform.localRotation = left <= 0 ? rest : rest * Quaternion.Euler(Random(amount.x), Random(amount.y), Random(amount.z));
	}

	static readonly System.Random random = new System.Random();

	static float Random(float most)
	{
		return (float)(random.NextDouble() * 2 - 1) * most;
	}
}
