/// <summary>
/// Animation states that UpdateAnimation turns into the Animator's bools.
/// </summary>
public enum AnimationType
{
    Move,
    Attack,
    Death
}
