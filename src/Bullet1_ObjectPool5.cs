/// <summary>The pool that its users reach as Bullet1_ObjectPool5: the list-based pool of Bullet3_ObjectPool_LockOn.</summary>
public class Bullet1_ObjectPool5 : Bullet3_ObjectPool_LockOn
{
}
