// The host example: does the engine's part and no more. It loads the scene, steps frames and takes
// typed commands from standard input, one a line, printing the screen after each.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	public static void Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		int url = Array.IndexOf(args, "--url");
		if (url >= 0 && url + 1 < args.Length)
			Application.absoluteURL = args[url + 1];
		Scene.Load();
		// The first frame starts the scene before any input
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0)
				continue;
			Console.WriteLine("> " + line);
			try
			{
				Execute(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
			}
			Print();
		}
	}

	static void Execute(string line)
	{
		string[] words = line.Split(new[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		int last = rest.LastIndexOf(' ');
		switch (words[0])
		{
			case "wait":
				Host.Run(float.Parse(rest));
				return;
			case "key":
				Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
				return;
			case "axis":
				Host.SetAxis(rest.Substring(0, last), float.Parse(rest.Substring(last + 1)));
				return;
			case "click":
				Named(rest).SendMessage("OnClick");
				return;
			case "doubleclick":
				Named(rest).SendMessage("OnClick");
				Named(rest).SendMessage("OnDoubleClick");
				return;
			case "slide":
				Named(rest.Substring(0, last)).GetComponent<UISlider>().value = float.Parse(rest.Substring(last + 1));
				return;
		}
		// Type.Method [arg]: a button press on the scene's component of that type
		string[] call = words[0].Split('.');
		Type type = call.Length == 2 ? typeof(GameStart).Assembly.GetType(call[0]) : null;
		Object target = type == null ? null : Object.FindObjectOfType(type);
		MethodInfo method = type == null ? null : type.GetMethod(call[1]);
		if (target == null || method == null)
			throw new ArgumentException("no such command or button: " + line);
		object[] arguments = method.GetParameters().Select(p => Convert.ChangeType(rest, p.ParameterType)).ToArray();
		IEnumerator routine = method.Invoke(target, arguments) as IEnumerator;
		if (routine != null)
			((MonoBehaviour)target).StartCoroutine(routine);
	}

	static GameObject Named(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			throw new ArgumentException("no active object named " + name);
		return go;
	}

	// The panels that show, with their labels, then the selected vehicle and the clock
	static void Print()
	{
		foreach (UIPanel panel in Object.FindObjectsOfType(typeof(UIPanel)))
			if (panel.alpha > 0)
				Console.WriteLine("  [" + panel.name + " " + panel.alpha.ToString("0.00") + "] "
					+ string.Join(" | ", panel.GetComponentsInChildren<UILabel>().Select(l => l.text).Where(t => t != "")));
		GameObject vehicle = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle;
		Console.WriteLine("  " + vehicle.name + " at " + vehicle.transform.position + " speed "
			+ vehicle.GetComponent<Rigidbody>().velocity.magnitude.ToString("0.0") + " | time left "
			+ ALRORIOSingleton<MinuteCounter>.I.timer.ToString("0.0") + " | timeScale " + Time.timeScale);
	}
}
