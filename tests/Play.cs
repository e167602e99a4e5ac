using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh level for each test, built and driven by the start's commands. The scripts' statics are
/// put back to the values they had before any test ran, as a new run of the game has them.
/// </summary>
public class Play {
	static Dictionary<FieldInfo, object> first;

	protected StringWriter output = new StringWriter();
	protected Commands game;

	public Play () {
		if (first == null) {
			first = new Dictionary<FieldInfo, object>();
			foreach (System.Type t in typeof(GuyController).Assembly.GetTypes()) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (!f.IsInitOnly && !f.IsLiteral) {
						first[f] = f.GetValue(null);
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> f in first) {
			f.Key.SetValue(null, f.Value);
		}
		Engine.Reset();
		game = new Commands(output);
	}

	/// <summary>
	/// Runs the commands, one a line.
	/// </summary>
	protected void Do (string commands) {
		foreach (string line in commands.Split('\n')) {
			game.Run(line);
		}
	}

	/// <summary>
	/// Leaves the character creator: down twice to its start button, then Jump.
	/// </summary>
	protected void LeaveCreator () {
		Do("step 1\naxis Vertical -1\nstep 1\naxis Vertical 0\nstep 1\naxis Vertical -1\nstep 1\naxis Vertical 0\nstep 1\npress Jump\nstep 1\nrelease Jump\nstep 1");
	}

	protected static GameObject Find (string path) { return GameObject.Find(path); }

	protected static T Get<T> (string path) { return GameObject.Find(path).GetComponent<T>(); }
}
