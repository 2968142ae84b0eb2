// Example host: plays Unity's part for the scripts. Builds the scene, plays one frame per line of standard input, prints each.
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
float seconds = float.Parse(args[0]);
float alpha = float.Parse(args[1]);

new GameObject().AddComponent<Camera>();
InputManager input = new GameObject().AddComponent<InputManager>();
input.Swiped += direction => Console.WriteLine("swipe " + direction);
input.Tapped += touch => Console.WriteLine($"tap at ({touch.position.x}, {touch.position.y})");
input.DoubleTapped += touch => Console.WriteLine($"double tap at ({touch.position.x}, {touch.position.y})");

GameObject faded = new GameObject();
tk2dSprite sprite = faded.AddComponent<tk2dSprite>();
sprite.color = new Color(1, 1, 1, 1);
TweenTKAlpha.Begin(faded, seconds, alpha);

GameObject parent = new GameObject();
parent.transform.position = new Vector3(1, 0, 3);
GameObject child = new GameObject();
child.transform.parent = parent.transform;
child.transform.position = new Vector3(0, -0.1f, 0);
child.AddComponent<MeshFloat>();

// One frame a line: SECONDS, or SECONDS PHASE X Y for one touch.
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] f = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (f.Length == 0) continue;
	Touch[] touches = f.Length < 4 ? new Touch[0]
		: new[] { new Touch { phase = Enum.Parse<TouchPhase>(f[1]), position = new Vector2(float.Parse(f[2]), float.Parse(f[3])) } };
	Host.PlayFrame(float.Parse(f[0]), touches);
	Console.WriteLine($"time {Time.time:F2} alpha {sprite.color.a:F2} mesh {child.transform.position}");
}
