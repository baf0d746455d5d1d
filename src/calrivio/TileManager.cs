/*
 * Groups entity ids by position on the XZ plane. World x and z are scaled by 0.5, so each tile
 * covers 2×2 world units, then floored into tile coordinates; each occupied tile keeps a list of
 * ids in a dictionary keyed by row-major index. Create has to run first, as it sizes the grid and
 * empties the dictionary. MoveEntity creates tiles on demand, and lookups of unoccupied tiles
 * return one shared empty tile that callers compare against by reference. Callers keep each
 * entity's current tile coordinate and pass it by ref so it can be updated.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    public class Tile
    {
        public List<long>		entities	= new List<long>();

        private void Close()
        {
            entities.Clear();
        }
    }

    public class TileManager 
        : TSingleton<TileManager>
    {
        protected const float				TileSpaceWidth = 0.5f;
        protected const float				TileSpaceHeight = 0.5f;

        public static int				EntityLayerFilter;

        protected int                   m_numTileWidth;
        protected int                   m_numTileHeight;
        
        // scene width
        protected int                   m_sceneWidth;

        // scene height 
        protected int                   m_sceneHeight;

        // empty tile
        protected Tile					sEmpthTile;

        protected Dictionary<int, Tile> m_tiles;

        // delete all tile data 
        private void clear()
        {
            if(m_tiles != null)
            {
                m_tiles.Clear();
            }
            m_numTileWidth = 0;
            m_numTileHeight = 0;
            m_sceneWidth = 0;
            m_sceneHeight = 0;
        }

        // create empty tile manager
        public void Create(int width, int height)
        {
            m_sceneWidth = width;
            m_sceneHeight = height;

            // A width of 25 gives ceil(12.5) = 13 tiles across.
            m_numTileWidth = (int)Mathf.Ceil(width * TileSpaceWidth);
            m_numTileHeight = (int)Mathf.Ceil(height * TileSpaceHeight);

            if(sEmpthTile == null)
            {
                sEmpthTile = new Tile();
            }

            if (m_tiles == null)
            {
                m_tiles = new Dictionary<int, Tile>();

				// Sits inside the null check, so the mask is set only on the first Create.
				EntityLayerFilter = LayerMask.GetMask("EntityPlayer", "EntityBaby");
			}

            m_tiles.Clear();
        } 

        // close this instance
        public void Close()
        {
            clear();
        }

        // get tile's pos
        public bool tile2RandWolrd(int tilex, int tiley, ref Vector3 pos)
        {
            return false;
        }

        // get tile's pos through world pos
        public bool world2Tile(Vector3 pos, ref Vector2Int tile)
        {
            tile.x = Mathf.FloorToInt(pos.x * TileSpaceWidth);
            tile.y = Mathf.FloorToInt(pos.z * TileSpaceHeight);
            // Returns false for positions off the grid, but tile is overwritten either way.
            return tile.x >= 0 && tile.x < m_numTileWidth && tile.y >= 0 && tile.y < m_numTileHeight;
        }

        public Tile getTile(int x, int y)
        {
            // 一次获取到目标Tile，避免再次计算
            return getTile(y * m_numTileWidth + x);
        }

        public Tile getTile(int tileIndex)
        {
            Tile tile;

            if(m_tiles.TryGetValue(tileIndex, out tile))
            {
                return tile;
            }

            // This shared tile must never receive entities, which is why callers compare against
            // it before adding.
            return sEmpthTile;
        }

        // remove entity
        public void removeEntity(long entityUid, ref Vector2Int oldTilePos)
        {
            if (m_tiles == null)
                return;

            Tile tile = getTile(oldTilePos.x, oldTilePos.y);
            if(tile != sEmpthTile)
            {
                tile.entities.Remove(entityUid);

                // The caller's coordinate is reset to (0, 0) only when the entity sat in a real
                // tile.
                oldTilePos.x = oldTilePos.y = 0;
            }            
        }

		/// <summary>
		/// 为了减少GC，去掉返回值
		/// </summary>

		public void MoveEntity(long entityId, ref Vector2Int tilePos, Vector3 newpos)
		{
			if(m_tiles == null)
				return;

			Tile tile = getTile(tilePos.x, tilePos.y);
			// The entity leaves its old tile first. If the new position is off the grid, it ends
			// up in no tile while tilePos holds the off-grid coordinates.
			if(tile != sEmpthTile)
			{
				tile.entities.Remove(entityId);
			}

			if(world2Tile(newpos, ref tilePos))
			{
				int tileIndex = tilePos.y * m_numTileWidth + tilePos.x;
				tile = getTile(tileIndex);

				if (tile == sEmpthTile)
				{
					// The first entity on a tile creates it. Tiles that empty out stay in the
					// dictionary until Create or Close clears it.
					Tile newTile = new Tile();
					newTile.entities.Add(entityId);

					m_tiles.Add(tileIndex, newTile);
				}
				else
				{
					tile.entities.Add(entityId);
				}
			}
		}
    }
}
