/*
 * Declares an empty MonoBehaviour that can be attached to scene objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayMusic : MonoBehaviour 
{
}
