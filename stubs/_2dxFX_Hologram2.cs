// Stand-in for the 2DxFX hologram shader effect (not its code): nothing is drawn here, so it is empty.
using UnityEngine;

public class _2dxFX_Hologram2 : MonoBehaviour
{
}
