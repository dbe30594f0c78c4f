// Stand-in for the Anima2D plug-in's Bone2D: a bone component with a colour; Anima2D.Control
// follows its transform.
using UnityEngine;

namespace Anima2D
{
    public class Bone2D : MonoBehaviour
    {
        public Color color = Color.white;
    }
}
