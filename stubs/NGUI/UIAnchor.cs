// Stands in for UIAnchor of the NGUI UI plug-in: in NGUI it keeps an object at a side of the
// screen; here it only exists as a component, as nothing is drawn.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
}
