/// <summary>
/// Holds one pin's multiplexer entry, with a flag that Form2 can toggle.
/// </summary>
public struct muxstruct
{
    public string PinName;
    public string RegNum;
    public string Location;
    public string Value;
    public string Device;
    public bool IsEnabled;
}
