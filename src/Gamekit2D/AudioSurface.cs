/*
 * Component that lets a GameObject carry a reference to a tile asset.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

namespace Gamekit2D
{
    public class AudioSurface : MonoBehaviour
    {
        public TileBase tile;
    }
}
