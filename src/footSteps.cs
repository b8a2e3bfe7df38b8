using UnityEngine;

/// <summary>
/// Lives on a child of the player, with its own AudioSource holding the step clip.
/// </summary>
public class footSteps : MonoBehaviour
{
    AudioSource Audio;

    void Awake()
    {
        Audio = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Called by Player.MovePlayer on every non-zero move. The step plays to its end before it
    /// starts again, so a held move does not restart it every frame.
    /// </summary>
    public void WalkSound()
    {
        if (!Audio.isPlaying)
        {
            Audio.Play();
        }
    }
}
