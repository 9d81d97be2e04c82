// Stands in for UIButtonScale of the NGUI UI plug-in: in NGUI it scales the button while pressed;
// here it only keeps its enabled state, as nothing is drawn.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
}
