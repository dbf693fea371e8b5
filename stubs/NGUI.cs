// Stand-in for the NGUI interface library: panels, labels, sprites, buttons, sliders, grids,
// alpha tweens and event delegates, as the game's scripts call them. Tweens run on unscaled time,
// so menus fade while the game is paused.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UIButton : MonoBehaviour
{
	public string hoverSprite;
	public string pressedSprite;
}

public class UISlider : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float current = 1;

	// A change runs onChange
	public float value
	{
		get { return current; }
		set
		{
			value = Mathf.Clamp01(value);
			if (current == value)
				return;
			current = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UIGrid : MonoBehaviour
{
	public float cellHeight = 50;

	// Lays the active children one under another
	public void Reposition()
	{
		float y = 0;
		foreach (Transform child in transform.children)
			if (child.gameObject.activeSelf)
			{
				child.localPosition = new Vector3(0, y, 0);
				y -= cellHeight;
			}
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go;
	}

	// Takes the children off at once, then destroys them
	public static void DestroyChildren(this Transform t)
	{
		foreach (Transform child in t.children.ToArray())
		{
			child.parent = null;
			Object.Destroy(child.gameObject);
		}
	}
}

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback callback;

	public EventDelegate(Callback call)
	{
		callback = call;
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		list.Add(new EventDelegate(callback));
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray())
			d.callback();
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float factor;

	// Adds or reuses the tween and starts it again
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.duration = duration;
		tween.factor = 0;
		tween.enabled = true;
		return tween;
	}

	void Update()
	{
		factor = duration > 0 ? Mathf.Clamp01(factor + Time.unscaledDeltaTime / duration) : 1;
		OnUpdate(factor);
		if (factor >= 1)
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	protected abstract void OnUpdate(float factor);
}

// Moves the panel's alpha from `from` to `to`
public class TweenAlpha : UITweener
{
	public float from = 1;
	public float to = 1;

	protected override void OnUpdate(float factor)
	{
		GetComponent<UIPanel>().alpha = Mathf.Lerp(from, to, factor);
	}
}
