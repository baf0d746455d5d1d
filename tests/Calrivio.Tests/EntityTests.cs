/*
 * Exercises the entity layer end to end. Lua scripts drive calrivio.XEntityView through handles
 * while the tests step the engine loop with Frames, then read results back from Lua and from C#.
 * Other tests call EntityManager, TileManager, EntityVisibilityManager and the network dispatcher
 * directly. Each engine test starts with EngineCollection.Fresh, and the class belongs to the
 * Engine collection because views, managers and singletons are shared static state. Server
 * messages are built by Message, which writes an SGameMsgHead over a zeroed prefix, and Receive
 * feeds them to NetMessageDispatcher as if they had come off the socket.
 */
using System.IO;
using System.Threading;
using calrivio.UnityObjectSystem;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class EntityTests
{
    /// <summary>
    /// Creates a Lua state with the delegate factory initialised and the XEntityView wrapper and
    /// its property wrapper registered. The Lua tests reach entities only through these bindings.
    /// </summary>
    static LuaState NewState()
    {
        var L = new LuaState();
        DelegateFactory.Init();
        XEntityViewWrap.Register(L, XEntityViewPropertyWrap.Register);
        return L;
    }

    /// <summary>
    /// Steps the engine loop n times, each frame dt seconds long, so 10 frames at the default make
    /// one simulated second.
    /// </summary>
    static void Frames(int n, float dt = 0.1f)
    {
        for (int i = 0; i < n; ++i)
        {
            EngineLoop.Step(dt);
        }
    }

    [Fact]
    public void LuaCreatesMovesSetsAndClosesAnEntityView()
    {
        EngineCollection.Fresh();
        var worker = BackgroundWorker.Me;
        using (LuaState L = NewState())
        {
            // pos packs the position into one number, x * 100 + z, so 102 reads as x = 1, z = 2.
            // name joins string property 500 with TeamID read once by GetInteger and once by the
            // TeamID getter, so the TeamID setter must write the same property that GetInteger
            // reads.
            L.DoString(@"
                X = calrivio.XEntityView
                P = EntityPropertyID
                h = X.CreateEntityView(9001, {'1001'}, 1, 0, 0, '')
                X.SetFloat(h, P.MoveSpeed, 2)
                X.SetString(h, 500, 'knight')
                X.Move(h, 2, {1, 0, 4}, true)
                function pos() local x, y, z = X.position(h) return x * 100 + z end
                X.TeamID(h, 7)
                function name() return X.GetString(h, 500) .. X.GetInteger(h, P.TeamID) .. X.TeamID(h) end
                function open() return X.destroyed(h) and (pcall(X.position, h)) end");
            // Ten frames of 0.1 s are one second at MoveSpeed 2. The test expects x = 1, z = 2 by
            // then, and z = 4 after 1.5 s more.
            Frames(10);
            Assert.Equal(100f + 2f, L.GetFunction("pos").Invoke<double>(), 3);
            Frames(15);
            Assert.Equal(100f + 4f, L.GetFunction("pos").Invoke<double>(), 3);
            // "knight77": team 7 comes back once through the property table and once through the
            // accessor.
            Assert.Equal("knight77", L.GetFunction("name").Invoke<string>());

            L.DoString("X.DestroyEntityView(9001)");
            // The handle stays open for 0.1 s after the view is destroyed.
            Assert.True(L.GetFunction("open").Invoke<bool>());
            // The grace period is timed in real time, not in frames, so the test sleeps past 100
            // ms and then runs one frame for the close to take effect.
            Thread.Sleep(150);
            Frames(1);
            // Either destroyed turns false or position now fails inside pcall; the view is also
            // gone from the id lookup.
            Assert.False(L.GetFunction("open").Invoke<bool>());
            Assert.Null(EntityView.GetEntityView(9001));
        }
    }

    [Fact]
    public void EntityManagerReusesAParkedMonsterViewForTheSameResource()
    {
        EngineCollection.Fresh();
        // With the cache on, a destroyed monster view is parked, its owner object deactivated,
        // instead of being discarded.
        EntityManager.Me.EnableEntityViewCache(true);
        EntityView monster = EntityView.CreateEntityView(9101, new[] { "2002" }, Vector3.zero, "");
        // The entity type is set before the frame runs, because the reuse below asks for
        // tEntity_Class_Monster.
        monster.Property.EntityType = (int)EntityType.tEntity_Class_Monster;
        Frames(1);
        IEntityViewComponent parked = monster.Owner;
        EntityView.DestroyEntityView(9101);
        Assert.Null(EntityView.GetEntityView(9101));
        Assert.False(parked.gameObject.activeSelf);

        // A request for a different resource (2003) finds nothing parked and returns null.
        Assert.Null(EntityManager.Me.RecreateEntityView((int)EntityType.tEntity_Class_Monster, 2003, 9102, Vector3.one, null, "Default", true));
        // With the same type and resource 2002, the parked owner comes back active, bound to the
        // new id 9103 and moved to the given position. It still carries the same EntityView
        // object.
        IEntityViewComponent reused = EntityManager.Me.RecreateEntityView((int)EntityType.tEntity_Class_Monster, 2002, 9103, Vector3.one, null, "Default", true);
        Assert.Same(parked, reused);
        Assert.True(reused.gameObject.activeSelf);
        Assert.Same(monster, EntityView.GetEntityView(9103));
        Assert.Equal(Vector3.one, monster.position);
        EntityView.DestroyEntityView(9103);
        // The cache is switched off again because EntityManager.Me outlives this test.
        EntityManager.Me.EnableEntityViewCache(false);
    }

    [Fact]
    public void TileManagerMovesAnEntityFromItsOldTileToItsNewOne()
    {
        var tiles = new TileManager();
        tiles.Create(100, 60);
        var tilePos = new Vector2Int();
        // Both expectations fit tiles two units on a side: (3, 5) gives tile (1, 2) and (10.5,
        // 0.5) gives (5, 0). tilePos is passed by ref so MoveEntity can leave the old tile and
        // record the new one.
        tiles.MoveEntity(7, ref tilePos, new Vector3(3f, 0f, 5f));
        Assert.Equal(new Vector2Int(1, 2), tilePos);
        Assert.Contains(7L, tiles.getTile(1, 2).entities);

        tiles.MoveEntity(7, ref tilePos, new Vector3(10.5f, 0f, 0.5f));
        Assert.Equal(new Vector2Int(5, 0), tilePos);
        Assert.Contains(7L, tiles.getTile(5, 0).entities);
        Assert.DoesNotContain(7L, tiles.getTile(1, 2).entities);

        // Off the grid the entity is in no tile.
        tiles.MoveEntity(7, ref tilePos, new Vector3(-1f, 0f, 0f));
        // Only the departure from the old tile is checked here; tilePos itself is not asserted.
        Assert.DoesNotContain(7L, tiles.getTile(5, 0).entities);
    }

    [Fact]
    public void SavedTransformReadsBackFieldForField()
    {
        var saved = new UnityTransform();
        saved.m_LocalIdentfierInFile = (UnityFileID)11;
        saved.m_GameObject = (UnityFileID)12;
        saved.m_LocalRotation = new Quaternion(0f, 0.6f, 0f, 0.8f);
        saved.m_LocalPosition = new Vector3(1f, 2f, 3f);
        saved.m_LocalScale = Vector3.one;
        saved.m_Father = (UnityFileID)10;
        saved.m_Children.Add((UnityFileID)13);
        saved.m_Order = 4;
        var stream = new MemoryStream();
        saved.Transfer(new BinaryWriter(stream));
        // The 80 bytes follow the field order: identifier 8, game object 8, rotation 16 (four
        // floats), position 12, scale 12, father 8, child count 4, one child 8, order 4.
        Assert.Equal(8 + 8 + 16 + 12 + 12 + 8 + 4 + 8 + 4, stream.Length);

        stream.Position = 0;
        var loaded = new UnityTransform();
        // A stale child is added first, so the reader must replace the list, not append to it; the
        // single-element assertion below checks this.
        loaded.m_Children.Add((UnityFileID)99);
        loaded.Transfer(new BinaryReader(stream));
        Assert.Equal((UnityFileID)12, loaded.m_GameObject);
        Assert.Equal(0.6f, loaded.m_LocalRotation.y);
        Assert.Equal(saved.m_LocalPosition, loaded.m_LocalPosition);
        Assert.Equal((UnityFileID)10, loaded.m_Father);
        Assert.Equal(new[] { (UnityFileID)13 }, loaded.m_Children);
        Assert.Equal(4, loaded.m_Order);
    }

    [Fact]
    public void VisibilityManagerHidesViewsBeyondItsDistanceAndCount()
    {
        EngineCollection.Fresh();
        var worker = BackgroundWorker.Me;
        var manager = new GameObject("visibility").AddComponent<EntityVisibilityManager>();
        manager.maxShowActorDist = 10f;
        manager.MaxShowActorNum = 1;
        // The hero at the origin becomes the main player. Other views sit at x = 3 (near), x = 2
        // (nearer) and x = 20 (far).
        EntityView hero = EntityView.CreateEntityView(9201, new[] { "1" }, Vector3.zero, "");
        EntityView near = EntityView.CreateEntityView(9202, new[] { "2" }, new Vector3(3f, 0f, 0f), "");
        EntityView nearer = EntityView.CreateEntityView(9203, new[] { "3" }, new Vector3(2f, 0f, 0f), "");
        EntityView far = EntityView.CreateEntityView(9204, new[] { "4" }, new Vector3(20f, 0f, 0f), "");
        EntityView.SetMainPlayer(9201);
        Frames(2);

        Assert.Same(manager, EntityVisibilityManager.Me);
        // With a cap of one, only the closest other view (nearer, at 2) is shown besides the hero.
        // near is cut by the count and far by the distance.
        Assert.True(hero.GetBodyPart(0).activeSelf);
        Assert.True(nearer.GetBodyPart(0).activeSelf);
        Assert.False(near.GetBodyPart(0).activeSelf);
        Assert.False(far.GetBodyPart(0).activeSelf);
        // A new entity is refused while the cap is full.
        Assert.False(manager.InitEntityCreateVisiable(9205, Vector3.one, 2, 0));

        manager.MaxShowActorNum = 5;
        // With room for five, near shows up, far stays hidden because it lies beyond 10, and a new
        // entity is accepted.
        Frames(6);
        Assert.True(near.GetBodyPart(0).activeSelf);
        Assert.False(far.GetBodyPart(0).activeSelf);
        Assert.True(manager.InitEntityCreateVisiable(9205, Vector3.one, 2, 0));
        EntityManager.Me.DestroyAllEntity(true);
        Object.DestroyImmediate(manager.gameObject);
    }

    static byte[] Message(ushort action, System.Action<BinaryWriter> body)
    {
        var head = new SGameMsgHead { SrcEndPoint = 1, DestEndPoint = 2, KeyModule = 3, KeyAction = action };
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        // SIZE zero bytes hold the head's place. WriteToBytes fills them in after the body is
        // written, so the body always starts at SGameMsgHead.SIZE.
        writer.Write(new byte[SGameMsgHead.SIZE]);
        body(writer);
        byte[] data = stream.ToArray();
        head.WriteToBytes(data, 0);
        return data;
    }

    /// <summary>
    /// Builds an action 225 body: a 64-bit uid, an int count of floats (not of points), then the
    /// floats, matching the protocol line in the move test.
    /// </summary>
    static byte[] MoveMessage(long uid, params float[] path)
    {
        return Message(225, w =>
        {
            w.Write(uid);
            w.Write(path.Length);
            foreach (float f in path)
            {
                w.Write(f);
            }
        });
    }

    static void Receive(byte[] data)
    {
        var head = new SGameMsgHead();
        // Parses the head back from the bytes and hands over the body offset, as the socket path
        // would.
        head.ReadFromBytes(data, 0);
        NetMessageDispatcher.Me.OnRecv(head, data, SGameMsgHead.SIZE);
    }

    [Fact]
    public void ServerMoveMessageMovesTheViewOrTheTinyEntity()
    {
        EngineCollection.Fresh();
        var worker = BackgroundWorker.Me;
        // This protocol line binds module 3, action 225 to the layout MoveMessage writes, so the
        // dispatched message can be decoded.
        ProtocolCenter.LoadProtocolFromBytes(System.Text.Encoding.UTF8.GetBytes(
            "SMsgAction3DMoveInfo_SC 3 225 uidEntity:i64 nPathLen:i32 pPath:f32[nPathLen]\n"));
        NetMessageProcessor.Me.Init();
        SceneGround.Me.Reset(Vector3.zero, 1f, 1f, 100);
        EntityView view = EntityView.CreateEntityView(9301, new[] { "5" }, Vector3.zero, "");
        view.Property.MoveSpeed = 10f;
        EntityView.CreateTinyEntity(9302, Vector3.zero, "6", 0, 0);

        // The view gets seven floats: the points (0,0,1) and (0,0,3), then one more value. At
        // MoveSpeed 10 the 3 units take 0.3 s, so five frames of 0.1 s reach the end and leave the
        // view standing.
        Receive(MoveMessage(9301, 0f, 0f, 1f, 0f, 0f, 3f, 7f));
        Receive(MoveMessage(9302, 2f, 0f, 0f));
        Frames(5);
        Assert.Equal(new Vector3(0f, 0f, 3f), view.position);
        Assert.Equal("stand", view.GetAnimState(0));
        Assert.Equal(new Vector3(2f, 0f, 0f), EntityManager.Me.GetTinyEntity(9302).CurrentPosition);
        // The tiles match the two-unit size seen in the tile test: z = 3 falls in (0, 1), x = 2
        // falls in (1, 0), and the start tile (0, 0) is left empty.
        Assert.Equal(new long[] { 9301 }, TileManager.Me.getTile(0, 1).entities);
        Assert.Equal(new long[] { 9302 }, TileManager.Me.getTile(1, 0).entities);
        Assert.Empty(TileManager.Me.getTile(0, 0).entities);
        SceneGround.Me.Reset(Vector3.zero, 1f, 1f, 0);
        EntityView.DestroyEntityView(9301);
        EntityView.DestroyEntityView(9302);
    }

    [Fact]
    public void SetPropertysTakesATableOrARecordStringAndRejectsBadRecords()
    {
        EngineCollection.Fresh();
        using (LuaState L = NewState())
        {
            // The table form maps an id to {type letter, value}; the string form is type,id,value
            // records split by ';'. 's,603,a,b' reads back as 'a,b', so a string value keeps its
            // commas. In 'i,604,5;x,605,1' the valid first record is applied before the bad type
            // letter raises. ToInt64(3000000000, 1) gives 1 × 2^32 + 3000000000 = 7294967296.
            L.DoString(@"
                X = calrivio.XEntityView
                h = X.CreateEntityView(9401, {'7'}, 0, 0, 0, '')
                X.SetPropertys(h, {[EntityPropertyID.TeamID] = {'i', 3}, [601] = {'b', true}})
                X.SetPropertys(h, 'l,602,123456789012;s,603,a,b;f,16,2.5')
                ok1, err1 = pcall(X.SetPropertys, h, 'i,604,5;x,605,1')
                ok2, err2 = pcall(X.SetPropertys, h, 'i,abc,5')
                function check()
                    return X.GetInteger(h, EntityPropertyID.TeamID) == 3 and X.GetBoolean(h, 601)
                        and X.GetString(h, 603) == 'a,b' and X.GetInteger(h, 604) == 5
                        and not ok1 and err1:find('Invalid type string') ~= nil
                        and not ok2 and err2:find('Invalid property id') ~= nil
                        and X.ToInt64(3000000000, 1) == 7294967296
                end");
            Assert.True(L.GetFunction("check").Invoke<bool>());
            EntityView view = EntityView.GetEntityView(9401);
            Assert.Equal(123456789012L, view.GetLongInteger(602));
            // Property id 16, set by 'f,16,2.5', is what Property.MoveSpeed reads.
            Assert.Equal(2.5f, view.Property.MoveSpeed);
            EntityView.DestroyEntityView(9401);
        }
    }

    [Fact]
    public void CrowdedFlagIsSetAboveFiftyEntitiesAndClearedUnderThirty()
    {
        EngineCollection.Fresh();
        // The test starts with no entities and the flag cleared, because the counts below must be
        // exact.
        EntityManager.Me.DestroyAllEntity(true);
        EntityView.CrowdedTogetherFlag = 0;
        // 51 entities, one more than fifty, set bit 0.
        for (long id = 9500; id < 9551; ++id)
        {
            EntityManager.Me.AddEntity(new GameObject(), id);
        }
        Assert.Equal(1, EntityView.CrowdedTogetherFlag & 1);
        // Removing 21 leaves 30, which is not under thirty, so the flag stays set.
        for (long id = 9500; id < 9521; ++id)
        {
            EntityManager.Me.RemoveEntity(id);
        }
        Assert.Equal(1, EntityView.CrowdedTogetherFlag & 1);
        // At 29 the flag clears. The gap between the two thresholds keeps the flag from flipping
        // on every add or remove near one limit.
        EntityManager.Me.RemoveEntity(9521);
        Assert.Equal(0, EntityView.CrowdedTogetherFlag & 1);
        EntityManager.Me.DestroyAllEntity(true);
    }

    [Fact]
    public void TriggeredEventReachesTheViewsHandlersAndTheStaticOnes()
    {
        EngineCollection.Fresh();
        using (LuaState L = NewState())
        {
            // The first trigger runs the view handler and then the static one, which receives the
            // logic table set by SetLogicEntity (hence 'wolf'). After UnregisterEvent only the
            // static handler runs, so the result is "view;wolf;wolf;".
            L.DoString(@"
                X = calrivio.XEntityView
                h = X.CreateEntityView(9601, {'8'}, 0, 0, 0, '')
                logic = {name = 'wolf'}
                X.SetLogicEntity(h, logic)
                calls = ''
                local function onHit(args) calls = calls .. 'view;' end
                X.RegisterEvent(h, 7, onHit)
                X.RegisterStaticEvent(7, function(entity, args) calls = calls .. entity.name .. ';' end, 'ai')
                X.TriggerEvent(h, 7, nil)
                X.UnregisterEvent(h, 7, onHit)
                X.TriggerEvent(h, 7, nil)
                function result() return calls end");
            Assert.Equal("view;wolf;wolf;", L.GetFunction("result").Invoke<string>());
            EntityView.DestroyEntityView(9601);
        }
    }

    [Fact]
    public void ServerDamageOnTheHeroReachesItsLuaLogicThroughTheMainClient()
    {
        EngineCollection.Fresh();
        var client = new GameObject("mjbLuaClient").AddComponent<mjbLuaClient>();
        // One 0.02 s step lets the new client component start before its main Lua state is taken.
        EngineLoop.Step(0.02f);
        LuaState L = client.GetMainState();
        L.DoString(@"
            local X = calrivio.XEntityView
            hero = {}
            function hero:AddBloodItem(item) self.blood = item[2] end
            function hero:EVENT_CREATURE_INJURED(src) self.attacker = src end
            h = X.CreateEntityView(9801, {'1'}, 0, 0, 0, '')
            X.SetLogicEntity(h, hero)
            X.SetMainPlayer(9801)
            function result() return hero.blood .. ',' .. hero.attacker .. ',' .. tostring(hero.effectDieFlag) end");

        // The action 259 body targets 9801, the main player that carries the hero logic table. The
        // test expects -40 to reach AddBloodItem as item[2], 9802 to reach EVENT_CREATURE_INJURED,
        // and effectDieFlag on the hero to become true.
        Receive(Message(259, w =>
        {
            w.Write(1);
            w.Write(9801UL);
            w.Write(9802UL);
            w.Write(false);
            w.Write(1);
            w.Write(-40);
            w.Write(0);
            w.Write(0);
        }));
        Assert.Equal("-40,9802,true", L.GetFunction("result").Invoke<string>());
        EntityManager.Me.DestroyAllEntity(true);
        Object.Destroy(client.gameObject);
        EngineLoop.Step(0.02f);
    }
}
