/// <summary>The pool that its users reach as Enemy0_ObjectPool: the list-based pool of Bullet3_ObjectPool_LockOn.</summary>
public class Enemy0_ObjectPool : Bullet3_ObjectPool_LockOn
{
}
