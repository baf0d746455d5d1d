using calrivio;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class EntityTests
{
    [Fact]
    public void TileManagerMovesAnEntityFromItsOldTileToItsNewOne()
    {
        var tiles = new TileManager();
        tiles.Create(100, 60);
        var tilePos = new Vector2Int();
        tiles.MoveEntity(7, ref tilePos, new Vector3(3f, 0f, 5f));
        Assert.Equal(new Vector2Int(1, 2), tilePos);
        Assert.Contains(7L, tiles.getTile(1, 2).entities);

        tiles.MoveEntity(7, ref tilePos, new Vector3(10.5f, 0f, 0.5f));
        Assert.Equal(new Vector2Int(5, 0), tilePos);
        Assert.Contains(7L, tiles.getTile(5, 0).entities);
        Assert.DoesNotContain(7L, tiles.getTile(1, 2).entities);

        // Off the grid the entity is in no tile.
        tiles.MoveEntity(7, ref tilePos, new Vector3(-1f, 0f, 0f));
        Assert.DoesNotContain(7L, tiles.getTile(5, 0).entities);
    }
}
