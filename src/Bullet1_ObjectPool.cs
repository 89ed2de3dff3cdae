/// <summary>The pool that its users reach as Bullet1_ObjectPool: the list-based pool of Bullet3_ObjectPool_LockOn.</summary>
public class Bullet1_ObjectPool : Bullet3_ObjectPool_LockOn
{
}
