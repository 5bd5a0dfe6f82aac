/// <summary>
/// Drives dump-truck level 1 the way Level9 drives level 9.
/// </summary>
public class Level1 : Level9
{
    protected override int level => 1;
}
