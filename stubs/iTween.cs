// Small working replacement for the iTween tween library, with only what the game's scripts call: a
// call adds an iTween component to the target that, after "delay" (default 0), moves the current
// values to the given x/y/z (or "alpha") over "time" (default 1; 0 = at once), then removes itself.
// Every tween runs linear whatever "easetype" says, and "onComplete" is not sent: nothing in the
// project receives it.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutSine, easeOutElastic, punch }

	string kind;
	Hashtable args;
	float delay, time, elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable args = new Hashtable();
		for (int i = 0; i < pairs.Length; i += 2)
			args[pairs[i]] = pairs[i + 1];
		return args;
	}

	/// <summary>Moves position, or localPosition when "isLocal" is true.</summary>
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	/// <summary>Fades the alpha of the target's GUITexture.</summary>
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
	/// <summary>Pushes localScale out by the amounts and back to where it was.</summary>
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "punch", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number("delay", 0);
		tween.time = tween.Number("time", 1);
	}

	float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	bool isLocal { get { return args.ContainsKey("isLocal") && (bool)args["isLocal"]; } }

	void Update()
	{
		if (!running) {
			delay -= Time.deltaTime;
			if (delay > 0)
				return;
			running = true;
			from = Value();
			to = kind == "punch" ? new Vector3(Number("x", 0), Number("y", 0), Number("z", 0))
				: kind == "fade" ? new Vector3(Number("alpha", from.x), 0, 0)
				: new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		elapsed += Time.deltaTime;
		float done = time > 0 ? Math.Min(1, elapsed / time) : 1;
		Apply(kind == "punch" ? from + to * (float)Math.Sin(Math.PI * done) : from + (to - from) * done);
		if (done >= 1)
			Destroy(this);
	}

	Vector3 Value()
	{
		switch (kind) {
		case "move": return isLocal ? transform.localPosition : transform.position;
		case "rotate": return transform.eulerAngles;
		case "fade": return new Vector3(gameObject.guiTexture.color.a, 0, 0);
		default: return transform.localScale;
		}
	}

	void Apply(Vector3 value)
	{
		switch (kind) {
		case "move":
			if (isLocal)
				transform.localPosition = value;
			else
				transform.position = value;
			break;
		case "rotate": transform.eulerAngles = value; break;
		case "fade": gameObject.guiTexture.color.a = value.x; break;
		default: transform.localScale = value; break;
		}
	}
}
