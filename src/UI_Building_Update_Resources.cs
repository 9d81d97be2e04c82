/*
 * An empty MonoBehaviour component with no fields or behaviour.
 */
using UnityEngine;

public class UI_Building_Update_Resources : MonoBehaviour
{
}
