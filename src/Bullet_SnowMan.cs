/// <summary>
/// Snowman bullet: AI_SnowMan sets its cell; its direction flags are set on each prefab.
/// </summary>
public class Bullet_SnowMan : Bullet_Zombie
{
}
