// Replacement for iTween: moves an object along a path in a given time and then calls back,
// shakes an object's position or rotation and brings it back to rest, and draws a path. Tweens
// run frame by frame on the object they move.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	enum Kind { Move, ShakePosition, ShakeRotation }

	Kind kind;
	Vector3[] points;
	Vector3 amount;
	Vector3 restPosition;
	Quaternion restRotation;
	float duration;
	float elapsed;
	string onComplete;
	GameObject onCompleteTarget;

	/// <summary>
	/// Prepares an object for tweening; nothing needs preparing here.
	/// </summary>
	public static void Init(GameObject target)
	{
	}

	/// <summary>
	/// Moves along args["path"] (Transform[]) in args["time"] seconds at a constant speed; with
	/// movetopath it first travels from where it stands to the path. Then sends oncomplete to
	/// oncompletetarget.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		var path = (Transform[])args["path"];
		bool moveToPath = args.ContainsKey("movetopath") && (bool)args["movetopath"];
		int offset = moveToPath ? 1 : 0;
		var points = new Vector3[path.Length + offset];
		points[0] = target.transform.position;
		for (int i = 0; i < path.Length; i++)
			points[i + offset] = path[i].position;
		iTween tween = Add(target, Kind.Move, System.Convert.ToSingle(args["time"]));
		tween.points = points;
		tween.onComplete = args["oncomplete"] as string;
		tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
		target.transform.position = points[0];
	}

	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		Add(target, Kind.ShakePosition, time).amount = amount;
	}

	public static void ShakeRotation(GameObject target, Vector3 amount, float time)
	{
		Add(target, Kind.ShakeRotation, time).amount = amount;
	}

	/// <summary>
	/// Ends every tween of the object where it stands, without completion.
	/// </summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.enabled = false;
			Destroy(tween);
		}
	}

	public static void DrawPath(Transform[] path)
	{
		for (int i = 1; i < path.Length; i++)
			if (path[i - 1] != null && path[i] != null)
				Gizmos.DrawLine(path[i - 1].position, path[i].position);
	}

	static iTween Add(GameObject target, Kind kind, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.duration = time;
		tween.restPosition = target.transform.position;
		tween.restRotation = target.transform.localRotation;
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Mathf.Clamp01(elapsed / Mathf.Max(duration, 0.0001f));
		float decay = 1f - t;
		if (kind == Kind.Move)
			transform.position = PointOnPath(t);
		else if (kind == Kind.ShakePosition)
			transform.position = restPosition + Scale(Shake(), amount) * decay;
		else
			transform.localRotation = restRotation * Quaternion.Euler(Shake().x * amount.x * decay, Shake().y * amount.y * decay, Shake().z * amount.z * decay);
		if (t < 1f)
			return;
		if (kind == Kind.ShakePosition)
			transform.position = restPosition;
		if (kind == Kind.ShakeRotation)
			transform.localRotation = restRotation;
		enabled = false;
		Destroy(this);
		if (kind == Kind.Move && !string.IsNullOrEmpty(onComplete))
			onCompleteTarget.SendMessage(onComplete, SendMessageOptions.DontRequireReceiver);
	}

	static Vector3 Shake()
	{
		return new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f));
	}

	static Vector3 Scale(Vector3 a, Vector3 b)
	{
		return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	}

	/// <summary>
	/// The point at share t of the path's length.
	/// </summary>
	Vector3 PointOnPath(float t)
	{
		float total = 0f;
		for (int i = 1; i < points.Length; i++)
			total += Vector3.Distance(points[i - 1], points[i]);
		float left = t * total;
		for (int i = 1; i < points.Length; i++)
		{
			float segment = Vector3.Distance(points[i - 1], points[i]);
			if (left <= segment && segment > 0f)
				return Vector3.Lerp(points[i - 1], points[i], left / segment);
			left -= segment;
		}
		return points[points.Length - 1];
	}
}
