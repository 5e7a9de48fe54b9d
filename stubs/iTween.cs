// A plain stand-in for the iTween library, not iTween: with no frame loop, a move ends at once.
using UnityEngine;

/// <summary>
/// Moves objects.
/// </summary>
public class iTween
{
    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        target.transform.position = position;
    }
}
