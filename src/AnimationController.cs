using UnityEngine;

/// <summary>
/// Hands an enemy's animation state to its Animator, which stands still while isPause is set.
/// </summary>
public class AnimationController : MonoBehaviour
{
    public static bool isPause;

    void Update()
    {
        GetComponent<Animator>().enabled = !isPause;
    }

    public void UpdateAnimation(AnimationType type)
    {
        Animator animator = GetComponent<Animator>();
        animator.SetBool("Move", type == AnimationType.Move);
        animator.SetBool("Attack", type == AnimationType.Attack);
        animator.SetBool("Death", type == AnimationType.Death);
    }
}
