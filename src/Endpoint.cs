/*
 * Holds a scene name and a win sound for a level exit, with no behavior of its own.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Endpoint : MonoBehaviour
{
    public string LevelToLoad;
    public AudioClip SoundWin;
}
