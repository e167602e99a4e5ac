using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UI = UnityEngine.UI;

/// <summary>
/// The engine's part for this game: builds the level, runs frames and takes a player's commands,
/// one a line, printing what show asks for, each level load and each script exception.
/// </summary>
public class Commands {
	TextWriter output;
	bool clickHeld;

	public Commands (TextWriter output) {
		this.output = output;
		// Pc mode starts on; only the pc command changes it afterwards.
		JavaGlobal.pc = true;
		// Both hooks are set before the first Build, so anything logged or loaded while building
		// reaches the output. Any level number rebuilds this same level.
		Engine.log = output.WriteLine;
		Engine.loadLevel = n => {
			output.WriteLine("level " + n + " loads");
			Level.Build();
		};
		Level.Build();
	}

	public void Run (string line) {
		// Text from '#' on is a comment, and a blank or comment-only line does nothing.
		int comment = line.IndexOf('#');
		string[] words = (comment >= 0 ? line.Substring(0, comment) : line).Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// The words after the command are rejoined by single spaces, so runs of spaces inside a
		// name collapse.
		string rest = string.Join(" ", words, 1, words.Length - 1);
		switch (words[0]) {
			case "step":
				// Without a count, one frame runs.
				Step(words.Length > 1 ? int.Parse(words[1]) : 1);
				break;
			case "axis":
				// All words but the last name the axis, so a name may hold spaces: "axis Mouse X
				// 0.5" sets "Mouse X" to 0.5.
				Input.SetAxis(string.Join(" ", words, 1, words.Length - 2), Number(words[words.Length - 1]));
				break;
			case "press":
				Input.Press(rest);
				break;
			case "release":
				Input.Release(rest);
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
				break;
			case "click":
				GameObject clicked = Find(rest);
				if (clicked != null) {
					Engine.Click(clicked);
					// The button stays down until the first frame of the next step.
					Input.Press("mouse0");
					clickHeld = true;
				}
				break;
			case "place":
				// The name here is a single word, while click and show take the rest of the line.
				GameObject placed = Find(words[1]);
				if (placed != null) {
					placed.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
				}
				break;
			case "pc":
				// Any word but "on" turns pc mode off.
				JavaGlobal.pc = rest == "on";
				break;
			case "nav":
				NavController nav = PSMoveInput.NavControllers[int.Parse(words[1])];
				if (words[2] == "connect") {
					nav.Connected = true;
				} else if (words[2] == "stick") {
					nav.Data.ValueAnalog = new Vector2(Number(words[3]), Number(words[4]));
				} else if (words[2] == "press") {
					nav.Data.Press(NavButton.L3);
				} else if (words[2] == "release") {
					nav.Data.Release(NavButton.L3);
				}
				break;
			case "move":
				MoveController move = PSMoveInput.MoveControllers[int.Parse(words[1])];
				if (words[2] == "connect") {
					move.Connected = true;
				} else if (words[2] == "accel") {
					// Only the y part is set; x and z are zero.
					move.Data.Acceleration = new Vector3(0, Number(words[3]), 0);
				}
				break;
			case "show":
				Show(rest);
				break;
			default:
				// The whole line is echoed, comment included.
				output.WriteLine("unknown command: " + line.Trim());
				break;
		}
	}

	/// <summary>
	/// Runs n frames; a click's mouse button is let go after the first.
	/// </summary>
	void Step (int n) {
		// With n zero no frame runs, so a held click stays down.
		for (int i = 0; i < n; i++) {
			Engine.Frame();
			if (clickHeld) {
				Input.Release("mouse0");
				clickHeld = false;
			}
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses alike on every machine.
	/// </summary>
	static float Number (string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	GameObject Find (string name) {
		GameObject g = GameObject.Find(name);
		if (g == null) {
			// A missing name is reported and gives null, so the command does nothing more.
			output.WriteLine("no active object " + name);
		}
		return g;
	}

	void Show (string name) {
		// The time is printed even when the named object is not found.
		output.WriteLine("time " + Engine.time.ToString("0.00", CultureInfo.InvariantCulture));
		if (name == "") {
			foreach (GameObject g in Engine.Roots) {
				Show(g, "");
			}
		} else {
			GameObject g = Find(name);
			if (g != null) {
				// The parent path is put in front so the line reads as in a full show, e.g.
				// Block01/Spot1/Buff(Clone).
				Show(g, g.transform.parent == null ? "" : Path(g.transform.parent) + "/");
			}
		}
	}

	static string Path (Transform t) { return (t.parent == null ? "" : Path(t.parent) + "/") + t.gameObject.name; }

	void Show (GameObject g, string path) {
		// An inactive object hides its whole subtree.
		if (!g.activeInHierarchy) {
			return;
		}
		path += g.name;
		output.WriteLine(path + " " + g.transform.position + Describe(g));
		foreach (GameObject child in Children(g)) {
			Show(child, path + "/");
		}
	}

	static List<GameObject> Children (GameObject g) {
		List<GameObject> children = new List<GameObject>();
		// Children come in the order of Engine.All, found by scanning every object.
		foreach (GameObject all in Engine.All()) {
			if (all.transform.parent == g.transform) {
				children.Add(all);
			}
		}
		return children;
	}

	/// <summary>
	/// What the object shows: its turn, enabled renderers, texts, images, cameras and lights, the
	/// playing clips and sound, and emitting particles.
	/// </summary>
	static string Describe (GameObject g) {
		string s = "";
		Vector3 turn = g.transform.eulerAngles;
		// eulerAngles lie from 0 to 360, so a small turn below zero shows as nearly 360.
		if (turn.magnitude > 0.01f) {
			s += " turned " + turn;
		}
		foreach (Component c in g.GetComponents<Component>()) {
			// Sprites are tested ahead of Renderer, their base class in Unity, so a sprite shows
			// its colour instead.
			if (c is SpriteRenderer sprite && sprite.enabled) {
				s += " | sprite " + sprite.color;
			} else if (c is Renderer renderer && renderer.enabled) {
				s += " | renderer " + (renderer.material == null ? "none" : renderer.material.name);
			} else if (c is UI.Text text && text.enabled) {
				s += " | text \"" + text.text + "\" " + text.color;
			} else if (c is UI.Image image && image.enabled) {
				s += " | image " + (image.sprite == null ? "none" : image.sprite.name) + " fill " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture) + " " + image.color;
			} else if (c is Camera camera && camera.enabled) {
				s += " | camera";
			} else if (c is Light light && light.enabled) {
				s += " | light";
			} else if (c is Animation animation && animation.Playing.GetEnumerator().MoveNext()) {
				s += " | clips " + string.Join(",", animation.Playing);
			} else if (c is AudioSource audio && audio.isPlaying) {
				s += " | sound " + audio.clip.name;
			} else if (c is ParticleSystem particles && particles.enableEmission) {
				s += " | particles " + particles.startColor;
			}
		}
		return s;
	}
}
