/// <summary>
/// Plain data record pairing a type code with an id and count.
/// </summary>
public class PopupStackItem
{
    public int type;
    public uint id;
    public uint count;
}
