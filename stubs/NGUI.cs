// Stand-in for NGUI: only the widgets and members that UIManager calls, worked out from its calls.
using UnityEngine;

public class UIPanel : MonoBehaviour {
	float current = 1;
	public float alpha { get { return current; } set { current = System.Math.Clamp(value, 0f, 1f); } }
}

public class UISlider : MonoBehaviour {
	float current;
	public float value { get { return current; } set { current = System.Math.Clamp(value, 0f, 1f); } }
}

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISprite : MonoBehaviour {
}

public class UIScrollView : MonoBehaviour {
}

public class UIButton : MonoBehaviour {
	public static UIButton current;
}

public class SpringPanel : MonoBehaviour {
	public static SpringPanel instance;
	public Vector3 target;

	void Awake() {
		instance = this;
	}

	void Update() {
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, Time.deltaTime * 8);
		Vector3 left = target - transform.localPosition;
		if (System.Math.Abs(left.x) + System.Math.Abs(left.y) < 1) {
			transform.localPosition = target;
			enabled = false;
		}
	}
}

public abstract class UITweener : MonoBehaviour {
	public Vector3 from, to;
	public float delay, duration = 1, tweenFactor;
	float time;
	bool reverse;

	public void Play() {
		Begin(false);
	}

	public void PlayReverse() {
		Begin(true);
	}

	void Begin(bool backward) {
		reverse = backward;
		time = 0;
		enabled = true;
	}

	/// <summary>
	/// Time advances by Time.deltaTime, so these tweens slow and stop with timeScale; NGUI's
	/// tweeners ignore timeScale by default.
	/// </summary>
	protected void Update() {
		time += Time.deltaTime;
		if (time < delay) {
			return;
		}
		float t = System.Math.Min((time - delay) / duration, 1);
		tweenFactor = reverse ? 1 - t : t;
		Set(Vector3.Lerp(from, to, tweenFactor));
		if (t >= 1) {
			enabled = false;
		}
	}

	protected abstract void Set(Vector3 value);
}

public class TweenPosition : UITweener {
	protected override void Set(Vector3 value) {
		transform.localPosition = value;
	}
}

public class TweenScale : UITweener {
	protected override void Set(Vector3 value) {
		transform.localScale = value;
	}
}
