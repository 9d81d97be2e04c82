/*
 * Declares an empty Unity component with no fields or callbacks.
 */
using UnityEngine;

public class FPS_Plus : MonoBehaviour
{
}
