using UnityEngine;

/// <summary>
/// The state every script shares. pc true is keyboard and mouse, false the Move controllers; the
/// start sets it.
/// </summary>
public class JavaGlobal {
	public static bool paintMode;
	public static bool pc;
	public static bool spraying;

	public static float brush;
	// The navigation stick as the scripts last read it.
	public static float x;
	public static float y;

	// The selected bag swatch and the wall spot the player stands at, 0 for none.
	public static int color;
	public static int spot;

	public static Color paint;
}
