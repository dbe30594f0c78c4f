// Stand-in for the ScrollSnapRect plug-in, the paging scroll view of the purchase panel; the
// scripts only enable it.
using UnityEngine;

public class ScrollSnapRect : MonoBehaviour
{
}
