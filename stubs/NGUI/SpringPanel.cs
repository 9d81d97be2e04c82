// Stands in for SpringPanel of the NGUI UI plug-in: in NGUI it springs a scroll view back into
// place; here nothing starts a spring, so it only keeps its enabled state.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
}
