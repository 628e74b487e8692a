// Stand-in for iTween, a tween library that no package registry serves: ValueTo, MoveTo and ScaleTo
// really tween over game time, as a component on the target that the frames move.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInQuad
	}

	private float duration;
	private float elapsed;
	private EaseType easeType;
	private Action<float> apply;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		float from = Convert.ToSingle(args["from"]);
		float to = Convert.ToSingle(args["to"]);
		Action<object> onupdate = (Action<object>)args["onupdate"];
		start(target, args, t => onupdate(from + (to - from) * t));
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform transform = target.transform;
		Vector3 from = transform.localPosition;
		Vector3 to = toward(from, args);
		// Always the local position; real iTween moves the world position unless islocal is set.
		start(target, args, t => transform.localPosition = lerp(from, to, t));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Transform transform = target.transform;
		Vector3 from = transform.localScale;
		Vector3 to = toward(from, args);
		start(target, args, t => transform.localScale = lerp(from, to, t));
	}

	private static void start(GameObject target, Hashtable args, Action<float> apply)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.duration = Convert.ToSingle(args["time"]);
		// Without easetype this stub eases linearly and knows only two curves; real iTween
		// defaults to easeOutExpo.
		tween.easeType = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tween.apply = apply;
	}

	// 指定のない軸はそのまま
	private static Vector3 toward(Vector3 from, Hashtable args)
	{
		return new Vector3(
			args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : from.x,
			args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : from.y,
			args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : from.z);
	}

	private static Vector3 lerp(Vector3 from, Vector3 to, float t)
	{
		return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min(1f, elapsed / duration);
		apply(easeType == EaseType.easeInQuad ? t * t : t);
		if (t >= 1f)
		{
			Destroy(this);
		}
	}
}
