/// <summary>The pool that its users reach as GoldObjectPool: the list-based pool of Bullet3_ObjectPool_LockOn.</summary>
public class GoldObjectPool : Bullet3_ObjectPool_LockOn
{
}
