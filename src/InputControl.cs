/// <summary>
/// While lockControls is set the player can't fire or pause: the camera moves between waves, the
/// store is open or a mission has ended.
/// </summary>
public static class InputControl
{
    public static bool lockControls;
}
