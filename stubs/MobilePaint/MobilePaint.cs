// Stand-in for unitycoder's MobilePaint drawing component (namespace unitycoder_MobilePaint), written for
// this project: UIDrawPanel only sets its paint colour (DrawPaintManager hands the component over).
// Nothing is painted here.
using UnityEngine;

namespace unitycoder_MobilePaint
{
    public class MobilePaint : MonoBehaviour
    {
        public Color32 paintColor;
    }
}
