/*
 * Drives the effect components through the engine loop and checks what each leaves behind:
 * transforms, material values, render queues, events sent to entity views, meshes, blits and time
 * scales. Most tests call EngineCollection.Fresh, add components to new GameObjects and then call
 * EngineLoop.Step with chosen deltas. The first step usually runs Start, and later steps advance
 * the effect's timer by their delta. Entity tests use EntityTarget to build a view and an
 * SDEntityTargetEffect_, then register handlers on the view. Two tests reach components from Lua
 * through LuaBinder. The story track tests use no engine loop at all.
 */
using System.Collections.Generic;
using System.Threading;
using BRIDETOR;
using calrivio;
using calrivio.RealtimeBatching;
using UnityStandardAssets.ImageEffects;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// Shares the Engine xUnit collection with the other test classes, so none of them run in parallel
/// over the shared engine state.
/// </summary>
[Collection("Engine")]
public class EffectTests
{
    /// <summary>A fresh engine, and no entity targets left listed by earlier tests.</summary>
    static void Fresh()
    {
        EngineCollection.Fresh();
        // LIST is static and outlives each test; clearing it keeps entity targets from earlier
        // tests from being found.
        SDEntityTargetEffect_.LIST.Clear();
    }

    [Fact]
    public void RandomRotationSpinsItsTransformEachFrame()
    {
        EngineCollection.Fresh();
        var go = new GameObject("fx");
        var spin = go.AddComponent<NcxRandomRotation>();
        // Min and max are equal, so the random pick is fixed at 90 degrees per second on y. A
        // half-second step turns 45 degrees and the next reaches 90.
        spin.m_vRotationValueMin = spin.m_vRotationValueMax = new Vector3(0f, 90f, 0f);

        EngineLoop.Step(0.5f);
        Assert.Equal(45f, go.transform.eulerAngles.y, 2);
        EngineLoop.Step(0.5f);
        Assert.Equal(90f, go.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void RandomRotationOneShotTurnsOnceAndStops()
    {
        EngineCollection.Fresh();
        var go = new GameObject("fx");
        var spin = go.AddComponent<NcxRandomRotation>();
        spin.m_vRotationValueMin = spin.m_vRotationValueMax = new Vector3(0f, 30f, 0f);
        // In one-shot mode, after two steps the angle is exactly 30, not a per-second multiple,
        // and the component has disabled itself.
        spin.m_bOneShot = true;

        EngineLoop.Step(0.5f);
        EngineLoop.Step(0.5f);
        Assert.Equal(30f, go.transform.eulerAngles.y, 2);
        Assert.False(spin.enabled);
    }

    /// <summary>An entity's view with its effect target on the view's object.</summary>
    static SDEntityTargetEffect_ EntityTarget(long entityId, out EntityView view)
    {
        // GetEntity is only called after CreateEntityView, which makes the entity's object
        // available. The effect target goes on that object and carries the same id.
        view = EntityView.CreateEntityView(entityId, null, Vector3.zero, "");
        var target = EntityManager.Me.GetEntity(entityId).AddComponent<SDEntityTargetEffect_>();
        target.EntityId = entityId;
        return target;
    }

    /// <summary>
    /// Sets up one curve over a 1 s run that destroys its object when done. m_FromValue is left
    /// unset; tests that need another start value set it themselves.
    /// </summary>
    static NcxMaterialCurveAnimation MaterialCurve(GameObject go, NcxMaterialCurveAnimation.NcxMaterialCurve.APPLY_TYPE type, string property, Vector4 to)
    {
        var ani = go.AddComponent<NcxMaterialCurveAnimation>();
        ani.m_fDurationTime = 1f;
        ani.m_bAutoDestruct = true;
        ani.AddCurveInfo();
        var curve = ani.GetCurveInfo(0);
        curve.m_ApplyType = type;
        curve.m_PropertyName = property;
        curve.m_ToValue = to;
        return ani;
    }

    static Renderer RendererWith(GameObject go, Material shared)
    {
        var renderer = go.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = shared;
        return renderer;
    }

    [Fact]
    public void MaterialCurveAnimationSetsTheCurveValueOnItsOwnMaterialThenDestroysTheEffect()
    {
        EngineCollection.Fresh();
        var go = new GameObject("fx");
        var shared = new Material(Shader.Find("FX/Additive"));
        var renderer = RendererWith(go, shared);
        MaterialCurve(go, NcxMaterialCurveAnimation.NcxMaterialCurve.APPLY_TYPE.FLOAT, "_Cutoff", new Vector4(2f, 0, 0, 0));

        EngineLoop.Step(0.1f);          // Start: timer begins, value at t=0
        EngineLoop.Step(0.25f);         // 0.25 s of 1 s on a linear 0..1 curve towards 2
        Assert.Equal(0.5f, renderer.sharedMaterial.GetFloat("_Cutoff"), 3);
        Assert.Equal(0f, shared.GetFloat("_Cutoff"));   // the shared material is left alone

        EngineLoop.Step(1f);            // past the duration: the held value at 1, then the object goes
        Assert.Equal(2f, renderer.sharedMaterial.GetFloat("_Cutoff"), 3);
        // go == null uses Unity's overloaded equality, which is true once the object is destroyed
        // even though the C# reference remains.
        Assert.True(go == null);
    }

    [Fact]
    public void MaterialCurveAnimationHidesItsRendererDuringTheDelay()
    {
        EngineCollection.Fresh();
        var go = new GameObject("fx");
        var renderer = RendererWith(go, new Material(Shader.Find("FX/Additive")));
        var ani = MaterialCurve(go, NcxMaterialCurveAnimation.NcxMaterialCurve.APPLY_TYPE.TEXTURECOORD, "_MainTex", new Vector4(2, 2, 1, 1));
        // With a half-second delay, the 0.1 s step (Start) and the 0.3 s step stay inside it, and
        // the renderer stays hidden; the 0.2 s step ends it.
        ani.m_fDelayTime = 0.5f;
        ani.GetCurveInfo(0).m_FromValue = new Vector4(1, 1, 0, 0);

        EngineLoop.Step(0.1f);
        Assert.False(renderer.enabled);
        EngineLoop.Step(0.3f);
        Assert.False(renderer.enabled);
        EngineLoop.Step(0.2f);          // the delay is over: shown, and the curve starts at 0
        Assert.True(renderer.enabled);
        // At curve time 0 the texture scale takes the from value's x and y, (1,1); the target's
        // 2,2 is not reached yet.
        Assert.Equal(new Vector2(1, 1), renderer.sharedMaterial.mainTextureScale);
        Assert.Equal(1, ani.GetAnimationState());
    }

    [Fact]
    public void MaterialCurveAnimationTurnsItselfOffWithoutMaterials()
    {
        EngineCollection.Fresh();
        var go = new GameObject("fx");
        // The renderer has no materials at all. With nothing to drive, the animation disables
        // itself on its first step instead of failing.
        go.AddComponent<MeshRenderer>();
        var ani = MaterialCurve(go, NcxMaterialCurveAnimation.NcxMaterialCurve.APPLY_TYPE.FLOAT, "_Cutoff", Vector4.one);

        EngineLoop.Step(0.1f);
        Assert.False(ani.enabled);
    }

    [Fact]
    public void BezierTrackerFliesAlongTheCurveOfItsControlPointsAndEndsAtTheTarget()
    {
        EngineCollection.Fresh();
        var targetGo = new GameObject("target");
        targetGo.transform.position = new Vector3(0, 0, 10);
        var target = targetGo.AddComponent<SDEffectTarget>();
        // Height 0 leaves the end point at the target's own position, as q below assumes.
        target.Height = 0f;
        var go = new GameObject("arrow");
        var tracker = go.AddComponent<SDEffectBezierTracker>();
        tracker.Target = target;
        tracker.SpeedCurve = AnimationCurve.Linear(0, 10, 1, 10);
        tracker.StartTangentLength = tracker.EndTangentLength = 4f;

        // The curve the tracker's control points give: tangents 70 degrees up at the start, flat at the end.
        Vector3 p = Vector3.zero, q = new Vector3(0, 0, 10);
        // TangentDir takes the direction towards the other end plus an angle. 70 degrees lifts the
        // start tangent above the straight line, while 0 keeps the end tangent flat. Each is
        // scaled by the 4-unit tangent length the tracker was given.
        Vector3 a = p + SDEffectBezierTracker.TangentDir(q - p, 70f) * 4f;
        Vector3 b = q + SDEffectBezierTracker.TangentDir(p - q, 0f) * 4f;
        var curve = new List<Vector3>();
        // 201 samples along t from 0 to 1 approximate the curve for the distance check.
        for (int i = 0; i <= 200; i++) curve.Add(SDEffectBezierTracker.CalculateBezier(i / 200f, p, a, b, q));

        float flown = 0f;
        // 0.75 s of flight in 0.02 s frames, about 7.5 units on the flat speed curve of 10, which
        // is short of the end.
        while (flown < 0.75f) { EngineLoop.Step(0.02f); flown += 0.02f; }
        Vector3 pos = go.transform.position;
        // The start tangent bends the path upward, so a flight along the straight line would fail
        // this check.
        Assert.True(pos.y > 0.3f, "the tracker rose off the straight line: " + pos);
        float nearest = float.MaxValue;
        foreach (Vector3 c in curve) nearest = Mathf.Min(nearest, Vector3.Distance(c, pos));
        Assert.True(nearest < 0.5f, "distance to the curve " + nearest + " at " + pos);

        // Arrival shows up as an added NcAutoDestruct. The loop stops there, when the object is
        // gone, or after 200 frames.
        for (int i = 0; i < 200 && go != null && go.GetComponent<NcAutoDestruct>() == null; i++) EngineLoop.Step(0.02f);
        Assert.True(Vector3.Distance(go.transform.position, q) < 0.5f, "arrived at " + go.transform.position);
    }

    [Fact]
    public void StoryTrackGivesTheCubicCurvePointByTimeAndIsOverAtItsEnd()
    {
        // The manager's default type decides the curve type of the nodes the track adds, so it is
        // set before AddNode.
        PlayStoryCurveManager.inst.DefNewCurveType = PlayStoryCurveTrackType.emBezierCubicRight;
        var track = new PlayStoryCurveTrack(7001);
        CurveNode first = track.AddNode(new Vector3(0, 0, 0));
        track.AddNode(new Vector3(10, 0, 0));
        // The first node's control points shape the segment to the second node: a cubic from
        // (0,0,0) via (2,0,4) and (8,0,4) to (10,0,0).
        first.Ctrl[0].Pos = new Vector3(2, 0, 4);
        first.Ctrl[1].Pos = new Vector3(8, 0, 4);
        first.SetTrackTimeConsume(2000);
        track.UpdateTimeConsume();
        track.ptTrackEnd = new Vector3(10, 0, 0);

        // 1000 ms of a 2000 ms segment is t = 0.5. That gives x = (0 + 6 + 24 + 10) / 8 = 5 and z
        // = (0 + 12 + 12 + 0) / 8 = 3.
        PSCurveInfo mid = track.getCurveInfoFromTime(1000f);
        Assert.False(mid.isOver);
        // (P0 + 3C0 + 3C1 + P3) / 8 at t = 0.5
        Assert.Equal(5f, mid.pos.x, 3);
        Assert.Equal(3f, mid.pos.z, 3);
        // At t = 0.5 the two control points are level, so the direction runs along x with no z
        // part.
        Assert.Equal(0f, mid.dir.z, 3);
        Assert.True(mid.dir.x > 0);

        PSCurveInfo end = track.getCurveInfoFromTime(2000f);
        Assert.True(end.isOver);
        Assert.Equal(new Vector3(10, 0, 0), end.pos);
        Assert.Equal(3000, track.TimeConsume);
    }

    [Fact]
    public void StoryTrackHoldsAtANodeDuringItsStayTime()
    {
        PlayStoryCurveManager.inst.DefNewCurveType = PlayStoryCurveTrackType.emLine;
        var track = new PlayStoryCurveTrack(7002);
        CurveNode first = track.AddNode(new Vector3(0, 0, 0));
        track.AddNode(new Vector3(0, 0, 10));
        // The first node stays 500 ms, so at 400 ms the position is still the start. At 1000 ms,
        // 500 ms into the move, the point is at z = 5, halfway along the 10-unit line.
        first.SetNodeStayTime(500);
        track.UpdateTimeConsume();

        Assert.Equal(Vector3.zero, track.getCurveInfoFromTime(400f).pos);
        Assert.Equal(new Vector3(0, 0, 5), track.getCurveInfoFromTime(1000f).pos);
        Assert.Equal(10f, first.CurveInfo.ApproxLength, 3);
    }

    [Fact]
    public void TimeScaleEffectsMultiplyTheEngineTimeScaleAndRestoreItWhenDone()
    {
        EngineCollection.Fresh();
        var worker = BackgroundWorker.Me;
        // The game's own scale is the base the effects multiply. 0.5 × 0.5 × 0.4 gives
        // Time.timeScale 0.1, while NcxTimeScale.timeScale holds only the effects' product, 0.2.
        CoreUtility.timeScale = 0.5f;  // the game's own scale
        var a = new GameObject("slow").AddComponent<NcxTimeScale>();
        a.m_ValueCurve = AnimationCurve.Constant(0, 1, 0.5f);
        a.m_fDurationTime = 0.5f;
        var b = new GameObject("slower").AddComponent<NcxTimeScale>();
        b.m_ValueCurve = AnimationCurve.Constant(0, 1, 0.4f);
        b.m_fDurationTime = 0.5f;

        EngineLoop.Step(0.02f);        // Start
        EngineLoop.Step(0.02f);        // curves running
        EngineLoop.Step(0.02f);        // the worker applies the product
        Assert.Equal(0.2f, NcxTimeScale.timeScale, 3);
        Assert.Equal(0.1f, Time.timeScale, 3);

        Thread.Sleep(600);             // the effects run on real time
        EngineLoop.Step(0.02f);        // both end and destroy themselves
        EngineLoop.Step(0.02f);
        Assert.True(a == null && b == null);
        // With both effects gone, Time.timeScale returns to the game's 0.5, not to 1.
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void ControlEntityMaterialSendsStartRunningAndEndToItsEntity()
    {
        Fresh();
        EntityView view;
        var entity = EntityTarget(14042, out view);
        var states = new List<SDEntityMaterialChangeInfo.State>();
        float lastAlpha = -1f;
        // Records the state and alpha of each material change the control sends to this view.
        view.RegisterEvent(-103, evt =>
        {
            var info = ((EntityEffectChangeEntityMaterialEvent)evt).info;
            states.Add(info.state);
            lastAlpha = info.Alpha;
        });
        var fx = new GameObject("fx");
        // The effect sits under the entity target's object. The next test, which has no entity,
        // shows the control then changes its own materials instead.
        fx.transform.SetParent(entity.transform, false);
        var control = fx.AddComponent<SDControlEntityMaterial>();
        control.AlphaChanged = true;
        control.Alpha = AnimationCurve.Linear(0, 1, 1, 0);
        control.m_fDurationTime = 1f;

        EngineLoop.Step(0.1f);
        // After Start, this 0.5 s step leaves the 1→0 alpha curve at 0.5. The following 0.6 s step
        // passes the 1 s duration, ends the effect and destroys its object.
        EngineLoop.Step(0.5f);
        Assert.Equal(0.5f, lastAlpha, 3);
        EngineLoop.Step(0.6f);
        Assert.Equal(new[] { SDEntityMaterialChangeInfo.State.Start, SDEntityMaterialChangeInfo.State.Running, SDEntityMaterialChangeInfo.State.Running, SDEntityMaterialChangeInfo.State.End }, states.ToArray());
        Assert.True(fx == null);
    }

    [Fact]
    public void ControlEntityMaterialWithoutEntityChangesItsOwnMaterialsAndRestoresTheirQueues()
    {
        EngineCollection.Fresh();
        var fx = new GameObject("fx");
        var renderer = RendererWith(fx, new Material(Shader.Find("FX/Mesh")));
        var control = fx.AddComponent<SDControlEntityMaterial>();
        control.AlphaChanged = true;
        control.Alpha = AnimationCurve.Linear(0, 1, 1, 0);
        // This queue is used while alpha changes; End restores the material's own queue, 2000
        // here.
        control.AlphaRenderQuque = 3100;

        EngineLoop.Step(0.1f);
        Assert.Equal(3100, renderer.sharedMaterial.renderQueue);
        EngineLoop.Step(0.3f);
        // m_fDurationTime is not set in this test. The 0.3 s step bringing the 1→0 alpha to 0.5
        // means the run is halfway through 0.6 s.
        Assert.Equal(0.5f, renderer.sharedMaterial.GetFloat("_Alpha"), 3);
        EngineLoop.Step(0.5f);          // past 0.6 s: End puts alpha and the queue back
        Assert.Equal(2000, renderer.sharedMaterial.renderQueue);
        Assert.Equal(1f, renderer.sharedMaterial.GetFloat("_Alpha"));
    }

    [Fact]
    public void ControlEntityTransformSendsCurveOffsetsAndAZeroEndEvent()
    {
        Fresh();
        EntityView view;
        EntityTarget(14007, out view);
        var events = new List<EntityEffectChangeTransformEvent>();
        view.RegisterEvent(-105, evt => events.Add((EntityEffectChangeTransformEvent)evt));
        var fx = new GameObject("fx");
        var tracker = fx.AddComponent<SDEntityEffectTracker>();
        // The tracker ties the effect object to entity 14007, which receives the transform
        // offsets; the object is not parented to the entity.
        tracker.EntityID = 14007;
        var control = fx.AddComponent<SDControlEntityTransform>();
        control.m_fDurationTime = 1f;
        control.RotOffsetY = AnimationCurve.Linear(0, 0, 1, 1);
        control.PosOffsetY = AnimationCurve.Linear(0, 0, 1, 2);

        EngineLoop.Step(0.1f);
        EngineLoop.Step(0.25f);
        EntityEffectChangeTransformEvent running = events[events.Count - 1];
        // 0.25 s into a 1 s run the rotation curve reads 0.25, which comes out as 90 degrees, that
        // is, scaled by 360. The position curve reads 0.5.
        Assert.Equal(90f, running.RotationOffset.y, 2);
        Assert.Equal(0.5f, running.PositionOffset.y, 3);
        EngineLoop.Step(1f);
        Assert.Equal(Vector3.zero, events[events.Count - 1].RotationOffset);
        // Assert.False on a component uses Unity's bool conversion, which is false once the
        // component has been destroyed.
        Assert.False(control);
    }

    [Fact]
    public void ArrowTrackerReportsEachEntityItPassesThroughOnce()
    {
        Fresh();
        EntityView casterView, passerView;
        EntityTarget(14001, out casterView);
        var struck = new List<long>();
        // Strikes are reported to the caster's view, so the ids are collected there.
        casterView.RegisterEvent(-104, evt => struck.Add(((EntityEffectStrikeEntityEvent)evt).StrikeTargetId));
        var passer = EntityTarget(14002, out passerView);
        // The passer stands one unit below the arrow's straight path, halfway to the target. The
        // caster stands at the arrow's start and is never reported.
        passer.transform.position = new Vector3(0, -1, 5);
        var target = new GameObject("target").AddComponent<SDEffectTarget>();
        target.transform.position = new Vector3(0, 0, 10);
        target.Height = 0f;

        var arrow = new GameObject("arrow").AddComponent<SDEffectArrowTracker>();
        arrow.Target = target;
        arrow.StrikeEntity = true;
        arrow.CasterId = 14001;
        arrow.TrackID = 99;
        arrow.SpeedCurve = AnimationCurve.Constant(0, 1, 20f);
        // Speed 20 over 10 units takes about 0.5 s, or 25 frames of 0.02 s. The loop allows 40 and
        // stops once the arrow adds NcAutoDestruct on arrival.
        for (int i = 0; i < 40 && arrow.GetComponent<NcAutoDestruct>() == null; i++) EngineLoop.Step(0.02f);

        Assert.Equal(new long[] { 14002 }, struck.ToArray());
        Assert.True(Vector3.Distance(arrow.transform.position, target.transform.position) < 0.5f);
    }

    [Fact]
    public void ChainEffectBuildsADoubleSidedCrossOfQuadsBetweenItsEnds()
    {
        EngineCollection.Fresh();
        var target = new GameObject("target").AddComponent<SDEffectTarget>();
        target.transform.position = new Vector3(0, 0, 10);
        target.Height = 0f;
        var go = new GameObject("chain");
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("FX/Chain"));
        var chain = go.AddComponent<SDChainEffect>();
        chain.Target = target;
        chain.TargetNode = EntityTargetVirtualNodeEnum.Root;

        EngineLoop.Step(0.1f);
        GameObject shown = GameObject.Find("ChainEffect");
        Mesh mesh = shown.GetComponent<MeshFilter>().sharedMesh;
        // Two chains of one quad each, drawn on both sides: 2 × 4 = 8 vertices and 2 × 2 × 2 = 8
        // triangles, which is 24 indices.
        Assert.Equal(8, mesh.vertexCount);
        Assert.Equal(24, mesh.triangles.Length);
        // The source renderer is hidden; the mesh is drawn by a separate object named ChainEffect.
        Assert.False(go.GetComponent<Renderer>().enabled);
        Vector3[] v = mesh.vertices;
        Assert.Equal(new Vector3(0.5f, 0, 0), v[0]);      // chain 0 lies flat, chain 1 upright
        Assert.Equal(new Vector3(-0.5f, 0, 10), v[2]);
        Assert.Equal(0.5f, Mathf.Abs(v[4].y), 3);
        Assert.Equal(new Vector2(1f, 2f), shown.GetComponent<Renderer>().sharedMaterial.mainTextureScale);

        EngineLoop.Step(2.5f);          // life time over: handed to the auto-destruct fade
        Assert.NotNull(shown.GetComponent<NcAutoDestruct>());
    }

    [Fact]
    public void LuaLoadsAPageInAWebViewAndHearsItFinish()
    {
        EngineCollection.Fresh();
        // DelegateFactory.Init runs before binding so that Lua functions can be added to the
        // view's OnPageFinished event.
        DelegateFactory.Init();
        var view = new GameObject("web").AddComponent<UniWebView>();
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                finished = nil
                function open(view)
                    view.OnPageFinished = view.OnPageFinished + function(v, code, url) finished = code .. ' ' .. url end
                    view:Load('https://news.example/today')
                    view:Show()
                end
                function result(view) return finished == '200 https://news.example/today' and view.Url == 'https://news.example/today' end");
            LuaFunction open = L.GetFunction("open");
            open.Call(view);
            // Show makes the view visible at once; the finished callback, with code 200 and the
            // loaded url, arrives only after the next step.
            Assert.True(view.Visible);
            EngineLoop.Step(0.1f);
            LuaFunction result = L.GetFunction("result");
            result.BeginPCall();
            result.Push(view);
            result.PCall();
            Assert.True(result.CheckBoolean());
            result.EndPCall();
        }
    }

    [Fact]
    public void PostEffectControlDrivesTheCameraGrayscaleByItsCurveAndTurnsItOffAtTheEnd()
    {
        EngineCollection.Fresh();
        var camGo = new GameObject("camera");
        // Mask bit 9 matches the effect object's layer, which is what links the control to this
        // camera's Grayscale.
        camGo.AddComponent<Camera>().cullingMask = 1 << 9;
        var gray = camGo.AddComponent<Grayscale>();
        gray.enabled = false;
        var fx = new GameObject("fx");
        fx.layer = 9;
        var control = fx.AddComponent<NcxPostEffectControl>();
        control.m_fDurationTime = 1f;
        control.m_fWeights = AnimationCurve.Linear(0, 0, 1, 1);

        EngineLoop.Step(0.1f);
        EngineLoop.Step(0.5f);
        // After Start and 0.5 s of a 1 s linear curve, the weight is 0.5, and the control has
        // switched the disabled Grayscale on.
        Assert.True(gray.enabled);
        Assert.Equal(0.5f, gray.m_Weights, 3);
        EngineLoop.Step(0.6f);
        Assert.False(gray.enabled);
        Assert.False(control.enabled);

        // Reset with no camera on the effect's layer any more: the effect waits and raises nothing.
        var errors = new List<string>();
        // Collects only exception messages while the effect restarts with no matching camera. The
        // handler is removed before asserting so it does not outlive the test.
        Application.LogCallback log = (msg, stack, type) => { if (type == LogType.Exception) errors.Add(msg); };
        Application.logMessageReceived += log;
        camGo.GetComponent<Camera>().cullingMask = 0;
        control.ResetAnimation();
        EngineLoop.Step(0.1f);
        Application.logMessageReceived -= log;
        Assert.Empty(errors);
    }

    [Fact]
    public void ScreenDistortBlitsThroughItsMaterialWhileAnAffectorDrawsAndOffWhenNoneIsLeft()
    {
        EngineCollection.Fresh();
        // The affector list is static, so affectors left by earlier tests are cleared.
        SpaceDistortAffector.LIST.Clear();
        // High quality lets the effect run; the next test shows it is off at Low.
        GlobalQualitySettings.qualityLevel = (int)QualityLevel.High;
        var camGo = new GameObject("camera");
        var distort = camGo.AddComponent<ImageEffectScreenDistort>();
        distort.fastDistortShader = Shader.Find("Hidden/FastDistort");
        var affectorGo = new GameObject("haze");
        affectorGo.AddComponent<MeshFilter>().sharedMesh = new Mesh();
        var affector = affectorGo.AddComponent<SpaceDistortAffector>();
        affector.distortMaterial = new Material(Shader.Find("FX/Distort"));

        EngineLoop.Step(0.1f);
        // Graphics keeps the last blit: pass 0 through a material whose _DistortTexture is half
        // the screen width.
        Material used = Graphics.lastBlitMaterial;
        Assert.NotNull(used);
        Assert.Equal(0, Graphics.lastBlitPass);
        var buffer = (RenderTexture)used.GetTexture("_DistortTexture");
        Assert.Equal(Screen.width / 2, buffer.width);

        affectorGo.SetActive(false);
        EngineLoop.Step(0.1f);
        // With its only affector inactive, the effect switches itself off.
        Assert.False(distort.enabled);
    }

    [Fact]
    public void ScreenDistortIsOffBelowMiddleQuality()
    {
        EngineCollection.Fresh();
        GlobalQualitySettings.qualityLevel = (int)QualityLevel.Low;
        var distort = new GameObject("camera").AddComponent<ImageEffectScreenDistort>();
        distort.fastDistortShader = Shader.Find("Hidden/FastDistort");
        EngineLoop.Step(0.1f);
        // Quality is set back to High before the assert so that later tests start from it. The
        // effect turned off while Low was in force.
        GlobalQualitySettings.qualityLevel = (int)QualityLevel.High;
        Assert.False(distort.enabled);
    }

    [Fact]
    public void SunShaftsRadiateFromTheSunMarkerStraightAheadOfTheCamera()
    {
        EngineCollection.Fresh();
        var camGo = new GameObject("camera");
        camGo.AddComponent<Camera>();
        camGo.tag = "MainCamera";
        var shafts = camGo.AddComponent<SunShafts>();
        // One marker lies straight ahead on the camera's forward axis and one lies off to the
        // side. The shafts end up using an object named INTERPOLATION_NAME placed at the ahead
        // marker.
        var ahead = new GameObject("sun ahead");
        ahead.transform.position = new Vector3(0, 0, 50);
        ahead.AddComponent<SunShaftSwitch>();
        var aside = new GameObject("sun aside");
        aside.transform.position = new Vector3(50, 0, 50);
        aside.AddComponent<SunShaftSwitch>();

        EngineLoop.Step(0.2f);
        Assert.Equal(SunShaftSwitch.INTERPOLATION_NAME, shafts.sunTransform.name);
        Assert.Equal(new Vector3(0, 0, 50), shafts.sunTransform.position);
    }

    /// <summary>
    /// Five vertices are shared by all submeshes, with one material slot per submesh. Index lists
    /// such as 0,1,2 and 2,3,4 pick the triangles.
    /// </summary>
    static GameObject StaticMesh(string name, Vector3 position, Vector3 scale, Material material, params int[][] submeshes)
    {
        var go = new GameObject(name);
        go.transform.position = position;
        go.transform.localScale = scale;
        var mesh = new Mesh();
        mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 0, 1), new Vector3(2, 0, 1) };
        mesh.subMeshCount = submeshes.Length;
        var materials = new Material[submeshes.Length];
        for (int i = 0; i < submeshes.Length; i++) { mesh.SetTriangles(submeshes[i], i); materials[i] = material; }
        go.AddComponent<MeshFilter>().sharedMesh = mesh;
        go.AddComponent<MeshRenderer>().sharedMaterials = materials;
        return go;
    }

    [Fact]
    public void RealtimeBatchFlipsTheWindingOfAMirroredSubmeshAndHidesTheSourceRenderer()
    {
        EngineCollection.Fresh();
        var manager = new GameObject("batching").AddComponent<RealtimeBatchManager>();
        var material = new Material(Shader.Find("Scene/Diffuse")) { name = "Diffuse" };
        // Scale -1 on x mirrors the mesh, so its vertex (1,0,0) lands at world x 10 − 1 = 9. The
        // batch reverses the first two indices, turning 0,1,2 into 1,0,2.
        GameObject mirrored = StaticMesh("mirrored", new Vector3(10, 0, 0), new Vector3(-1, 1, 1), material, new[] { 0, 1, 2 });

        // An accepted object has its renderer disabled; the combined mesh is drawn by an object
        // named after the material.
        Assert.True(manager.AddGameObject(mirrored));
        Assert.False(mirrored.GetComponent<Renderer>().enabled);
        GameObject batch = GameObject.Find("RealtimeBatch_" + material.name);
        Mesh combined = batch.GetComponent<MeshFilter>().sharedMesh;
        Assert.Equal(new[] { 1, 0, 2 }, combined.triangles);
        Assert.Equal(new Vector3(9, 0, 0), combined.vertices[1]);
        Assert.Same(material, batch.GetComponent<Renderer>().sharedMaterial);
    }

    [Fact]
    public void RealtimeBatchRemapsASubmeshToItsOwnVerticesAndCullsFarObjects()
    {
        EngineCollection.Fresh();
        var manager = new GameObject("batching").AddComponent<RealtimeBatchManager>();
        manager.LayerCullDistances[0] = 100f;          // 10 units
        var material = new Material(Shader.Find("Scene/Diffuse")) { name = "Diffuse" };
        GameObject near = StaticMesh("near", Vector3.zero, Vector3.one, material, new[] { 0, 1, 2 }, new[] { 2, 3, 4 });
        GameObject far = StaticMesh("far", new Vector3(50, 0, 0), Vector3.one, material, new[] { 0, 1, 2 });
        manager.AddGameObject(near);
        manager.AddGameObject(far);

        // The second submesh uses source vertices 2, 3 and 4, which SortedVertexIndices renumbers
        // 0, 1, 2, so only its own vertices are copied.
        SubmeshInfo second = GameObjectInfo.s_BatchedGameObjects[near.GetInstanceID()].SubmeshList[1];
        Assert.Equal(new[] { 2, 3, 4 }, second.ReferencedVertices.ToArray());
        Assert.Equal(new[] { 0, 1, 2 }, second.SortedVertexIndices.ToArray());

        EngineLoop.Step(0.1f);                          // focus at the origin: the far object is culled
        Mesh combined = GameObject.Find("RealtimeBatch_" + material.name).GetComponent<MeshFilter>().sharedMesh;
        // The near object's two submeshes are remapped and placed one after the other: 0,1,2 then
        // 3,4,5.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, combined.triangles);
        // -1 marks a submesh left out of the combined mesh.
        Assert.Equal(-1, GameObjectInfo.s_BatchedGameObjects[far.GetInstanceID()].SubmeshList[0].VertexIndexStart_Combined);

        // Removing the object gives its renderer back and rebuilds the combined mesh, which is now
        // empty because the far object stays culled.
        manager.RemoveGameObject(near);
        Assert.True(near.GetComponent<Renderer>().enabled);
        Assert.Empty(combined.triangles);
    }

    [Fact]
    public void LuaPlaysACutsceneThroughItsTriggerAndHearsItFinish()
    {
        EngineCollection.Fresh();
        DelegateFactory.Init();
        var go = new GameObject("story");
        var cutscene = go.AddComponent<CinemaDirector.Cutscene>();
        cutscene.Duration = 1f;
        var trigger = go.AddComponent<CinemaDirector.CutsceneTrigger>();
        trigger.Cutscene = cutscene;
        trigger.Delay = 0.5f;
        GameObject finishedBy = null;
        // The finished event passes a GameObject, expected to be the trigger's own.
        trigger.onCutscenFinished.AddListener(g => finishedBy = g);
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                function prepare(trigger)
                    trigger:SetEntityAgentTargetID('hero', 1001)
                    trigger:Preload()
                    trigger.IsTriggerStory = true
                    return trigger.Delay
                end");
            LuaFunction prepare = L.GetFunction("prepare");
            prepare.BeginPCall();
            prepare.Push(trigger);
            prepare.PCall();
            // Lua sets an agent target, preloads and flags the trigger; the Delay it returns comes
            // back as a Lua number.
            Assert.Equal(0.5, prepare.CheckNumber(), 3);
            prepare.EndPCall();
        }
        Assert.True(trigger.IsTriggerStory && cutscene.IsOptimized);
        Assert.Equal(1001L, cutscene.AgentTargets["hero"]);

        EngineLoop.Step(0.1f);                     // Start: plays 0.5 s from now
        EngineLoop.Step(0.3f);
        // With a 0.5 s delay, the cutscene is still inactive 0.3 s after Start. The next 0.3 s
        // step passes the delay and it plays.
        Assert.Equal(CinemaDirector.Cutscene.CutsceneState.Inactive, cutscene.State);
        EngineLoop.Step(0.3f);                     // the delay is over: it plays
        Assert.True(trigger.isSkippable());
        // Skipping fires the finished event at once, without another step.
        trigger.SkipCutscene();
        Assert.Same(go, finishedBy);
    }

    [Fact]
    public void MaskParticleClipsItsParticlesToItsRectAndFollowsItsSize()
    {
        EngineCollection.Fresh();
        var maskGo = new GameObject("mask");
        var rt = maskGo.AddComponent<RectTransform>();
        // The bounds below show a 100 by 100 rect centred on (10,20): x from 10 − 50 = −40 to 60,
        // and y from 20 − 50 = −30 to 70.
        rt.position = new Vector3(10, 20, 0);
        maskGo.AddComponent<MaskParticle>();
        var particles = new GameObject("sparks");
        particles.transform.SetParent(maskGo.transform, false);
        var psr = particles.AddComponent<ParticleSystemRenderer>();
        psr.sharedMaterial = new Material(Shader.Find("UI/Particle"));
        particles.SetActive(false);            // inactive particles are clipped too

        EngineLoop.Step(0.1f);
        Material m = psr.sharedMaterial;
        Assert.Equal(-40f, m.GetFloat("_MinX"), 3);
        Assert.Equal(-30f, m.GetFloat("_MinY"), 3);
        Assert.Equal(60f, m.GetFloat("_MaxX"), 3);
        Assert.Equal(70f, m.GetFloat("_MaxY"), 3);

        // The clip follows a resize at once, without a step: max x becomes 10 + 100 = 110.
        rt.sizeDelta = new Vector2(200, 100);
        Assert.Equal(110f, m.GetFloat("_MaxX"), 3);
    }

    [Fact]
    public void MaterialCurveAnimationDrivesAUIGraphicThroughItsMaterialModifier()
    {
        EngineCollection.Fresh();
        var go = new GameObject("icon");
        var image = go.AddComponent<UnityEngine.UI.Image>();
        var shared = new Material(Shader.Find("UI/Glow"));
        image.material = shared;
        // The modifier lets the curve animation drive the Image's material. The image gets its own
        // copy, and the shared material keeps a clear colour.
        go.AddComponent<NcxUIMaterialModifier>();
        var ani = MaterialCurve(go, NcxMaterialCurveAnimation.NcxMaterialCurve.APPLY_TYPE.COLOR, "_GlowColor", new Vector4(1, 0, 0, 1));
        ani.m_fDelayTime = 0.2f;

        EngineLoop.Step(0.1f);
        Assert.False(image.enabled);            // hidden while the delay runs
        EngineLoop.Step(0.2f);
        // Start, the 0.2 s delay, then 0.5 s of a 1 s curve: half of (1,0,0,1) gives
        // (0.5,0,0,0.5).
        EngineLoop.Step(0.5f);
        Assert.True(image.enabled);
        Assert.NotSame(shared, image.material);
        Assert.Equal(new Color(0.5f, 0, 0, 0.5f), image.material.GetColor("_GlowColor"));
        Assert.Equal(Color.clear, shared.GetColor("_GlowColor"));
    }

    [Fact]
    public void MainPlayerOnlyTimeScaleRunsOnlyOnTheMainPlayersEffects()
    {
        Fresh();
        // Entity 5 is the main player, while the effect sits under entity 6's target.
        EntityManager.Me.SetMainPlayer(5);
        var other = new GameObject("other").AddComponent<SDEntityTargetEffect_>();
        other.EntityId = 6;
        var fx = new GameObject("slow");
        fx.transform.SetParent(other.transform, false);
        var scale = fx.AddComponent<NcxTimeScale>();
        scale.m_bOnlyMainPlayer = true;
        scale.m_ValueCurve = AnimationCurve.Constant(0, 1, 0.5f);

        EngineLoop.Step(0.02f);
        EngineLoop.Step(0.02f);
        // Under another entity, a main-player-only effect disables itself and leaves the product
        // at 1.
        Assert.False(scale.enabled);
        Assert.Equal(1f, NcxTimeScale.timeScale);

        // Retargeting to entity 5 and resetting lets the effect run; one step later the scale is
        // 0.5.
        other.EntityId = 5;
        scale.ResetAnimation();
        EngineLoop.Step(0.02f);
        Assert.Equal(0.5f, NcxTimeScale.timeScale);
        // The main player is cleared and the effect destroyed at once, so neither stays around for
        // later tests.
        EntityManager.Me.SetMainPlayer(0);
        Object.DestroyImmediate(fx);
    }
}
