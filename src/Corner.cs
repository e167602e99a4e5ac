/// <summary>
/// The face of the block the player is on, 0 to 3; GuyController turns it at the corners.
/// </summary>
public class Corner {
	public static int side;
}
