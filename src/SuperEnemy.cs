/// <summary>
/// Enemy component of bosses and SUPER_AI enemies; GameSetup places them without adding them to
/// listEnemy.
/// </summary>
public class SuperEnemy : Enemy
{
}
