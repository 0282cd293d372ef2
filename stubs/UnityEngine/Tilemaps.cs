// Stand-in for UnityEngine.Tilemaps.TileBase, a plain asset.
namespace UnityEngine.Tilemaps
{
    public class TileBase : Object { }
}
