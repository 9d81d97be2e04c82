/*
 * Declares an empty Unity component with no fields or callbacks.
 */
using UnityEngine;

public class Test_UI_Control : MonoBehaviour
{
}
