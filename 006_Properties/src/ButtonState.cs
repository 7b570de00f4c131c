/// <summary>
/// The state of a module tile. The viewer paints UnActivated/Activate and the editor Normal/Active,
/// while both are asked for Normal and Hover, so the names of one state share one value.
/// </summary>
public enum ButtonState
{
    None = 0,
    Normal = 1,
    UnActivated = 1,
    Hover = 2,
    Active = 2,
    Activate = 2
}
