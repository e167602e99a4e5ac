// Stand-in for the game engine (UnityEngine): the things a player sees and hears. Nothing is drawn
// or played; the start prints their state.
using System.Collections.Generic;

namespace UnityEngine {
	public class Material : Object {
		public Material (string name) { this.name = name; }
	}

	public class Sprite : Object {
		public Sprite (string name) { this.name = name; }
	}

	public class Renderer : Behaviour {
		public Material material;
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1);
	}

	public class Light : Behaviour {
	}

	public class ParticleSystem : Component {
		public bool enableEmission;
		public Color startColor = new Color(1, 1, 1);
	}

	/// <summary>
	/// A view on a 1920 × 1080 screen with a 60 degree field of view.
	/// </summary>
	public class Camera : Behaviour {
		/// <summary>
		/// The first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject g in Engine.All()) {
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled && g.tag == "MainCamera") {
						return c;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// A screen point in pixels to the world; z is the distance in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float halfHeight = position.z * (float)System.Math.Tan(System.Math.PI / 6);
			float halfWidth = halfHeight * 1920 / 1080;
			Vector3 local = new Vector3((position.x / 1920 * 2 - 1) * halfWidth, (position.y / 1080 * 2 - 1) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class AnimationState {
		public int layer;
		public float speed = 1;
	}

	/// <summary>
	/// Named clips; playing one stops the others of its layer.
	/// </summary>
	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		List<string> playing = new List<string>();

		/// <summary>
		/// The clip's state, or null when there is no clip of that name.
		/// </summary>
		public AnimationState this[string name] {
			get { return states.TryGetValue(name, out AnimationState s) ? s : null; }
		}

		public void AddClip (string name) { states[name] = new AnimationState(); }

		public void Play (string animation) {
			AnimationState s = this[animation];
			if (s != null && !playing.Contains(animation)) {
				playing.RemoveAll(p => states[p].layer == s.layer);
				playing.Add(animation);
			}
		}

		public void CrossFade (string animation) { Play(animation); }

		public void Stop (string name) { playing.Remove(name); }

		public IEnumerable<string> Playing { get { return playing; } }

		internal override Component Copy () {
			Animation a = (Animation)base.Copy();
			a.states = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> s in states) {
				a.states[s.Key] = new AnimationState { layer = s.Value.layer, speed = s.Value.speed };
			}
			a.playing = new List<string>(playing);
			return a;
		}
	}

	public class AudioClip : Object {
		public float length;

		public AudioClip (string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	/// <summary>
	/// Plays its clip from the start; it stops once the clip's length has run.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		bool on;
		double from;

		public void Play () {
			on = clip != null;
			from = Engine.time;
		}

		public void Stop () { on = false; }

		public bool isPlaying { get { return on && Engine.time - from < clip.length - 1e-6; } }
	}
}
