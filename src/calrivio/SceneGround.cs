using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The walkable ground of the current scene: a grid of cells from origin, grouped into tiles.
    /// Scenes are not shipped, so the ground is flat at origin.y. Resetting it lays TileManager's
    /// tiles over the ground.
    /// </summary>
    public class SceneGround : TSingleton<SceneGround>
    {
        public Vector3 Origin;
        public float CellSize = 1f;
        public float TileSize = 1f;
        public int CellTileCount;
        public float WaterHeight = float.NegativeInfinity;

        public void Reset(Vector3 origin, float cellSize, float tileSize, int cellTileCount)
        {
            Origin = origin;
            CellSize = cellSize;
            TileSize = tileSize;
            CellTileCount = cellTileCount;
            float size = cellSize * cellTileCount;
            TileManager.Me.Create(Mathf.CeilToInt(origin.x + size), Mathf.CeilToInt(origin.z + size));
        }

        /// <summary>
        /// Ground height at (x, z); false outside the grid, where y is left alone.
        /// </summary>
        public bool SampleHeight(float x, float z, ref float y)
        {
            float size = CellSize * CellTileCount;
            if (CellTileCount <= 0 || x < Origin.x || z < Origin.z || x > Origin.x + size || z > Origin.z + size)
            {
                return false;
            }
            y = Origin.y;
            return true;
        }
    }
}
