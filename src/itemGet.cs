/// <summary>
/// One gained item and its count; AwardGetShow logs one line per entry.
/// </summary>
public class itemGet
{
    public ItemIdEnum itemEnum;
    public int cnt;
}
