// Stand-in for NGUI, the interface kit: the widgets hold the values the scripts set; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
	public float fillAmount = 1;
}

public class UIButton : MonoBehaviour
{
}

/// <summary>
/// Moves its object's localPosition from where it stands to a target over a duration.
/// </summary>
public class TweenPosition : MonoBehaviour
{
	Vector3 from;
	Vector3 to;
	float duration;
	float elapsed;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent(typeof(TweenPosition)) as TweenPosition;
		if (tween == null)
		{
			tween = (TweenPosition)go.AddComponent(typeof(TweenPosition));
		}
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.elapsed = 0;
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Mathf.Lerp(0, 1, elapsed / duration);
		transform.localPosition = from + (to - from) * t;
	}
}
