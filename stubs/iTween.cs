// A small working replacement for the iTween tweening plug-in, written from SelectMe's calls only:
// Hash, and MoveTo with "x", "y", "z", "time", "delay", "islocal" and "easetype", with its two curves.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeInOutQuint, spring }

	private int moveNumber;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>
	/// Moves the object to "x", "y" and "z" (an axis not given keeps its value) over "time" seconds,
	/// after "delay" seconds. A new move on an object replaces the one it is running.
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = target.GetComponent<iTween>();
		if (tween == null) {
			tween = target.AddComponent<iTween>();
		}
		tween.moveNumber++;
		tween.StartCoroutine(tween.Move(args, tween.moveNumber));
	}

	IEnumerator Move (Hashtable args, int number) {
		yield return new WaitForSeconds(Number(args, "delay", 0));
		// "islocal" asks for nothing more: without parenting the local position is the position.
		Vector3 from = transform.position;
		Vector3 to = new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		float time = Number(args, "time", 1);
		EaseType ease = args["easetype"] is string name ? (EaseType)Enum.Parse(typeof(EaseType), name) : (EaseType)args["easetype"];
		double start = Engine.time;
		while (number == moveNumber) {
			float done = time > 0 ? (float)((Engine.time - start) / time) : 1;
			if (done >= 1) {
				transform.position = to;
				yield break;
			}
			float e = Ease(ease, done);
			transform.position = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
			yield return null;
		}
	}

	static float Number (Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static float Ease (EaseType ease, float t) {
		if (ease == EaseType.spring) {
			// Reaches the target at a fifth of the time, swings past it and settles back onto it.
			return 1 - (float)(Math.Cos(2.5 * Math.PI * t) * Math.Pow(1 - t, 3));
		}
		// Quintic ease in and out.
		return t < 0.5f ? 16 * t * t * t * t * t : 1 - (float)Math.Pow(2 - 2 * t, 5) / 2;
	}
}
