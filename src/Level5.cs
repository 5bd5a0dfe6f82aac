/// <summary>
/// Drives dump-truck level 5 the way Level9 drives level 9.
/// </summary>
public class Level5 : Level9
{
    protected override int level => 5;
}
