// Stands in for SpringPosition of the NGUI UI plug-in: in NGUI it springs an object to a target
// position; here nothing starts a spring, so it only keeps its enabled state.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
}
