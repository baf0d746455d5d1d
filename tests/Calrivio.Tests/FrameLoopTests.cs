/*
 * Checks two orderings of the frame loop. An arrived effect placed by the tracker is a separate
 * clone that registers itself under its entity id. An asset requested inside Update reaches its
 * callback only on the following step.
 */
using System.Collections.Generic;
using calrivio;
using UnityEngine;
using Xunit;

// Jobs that rest on the frame loop's order: a clone is a new object with its own messages, and
// what is left for the next frame waits for it.
[Collection("Engine")]
public class FrameLoopTests
{
    [Fact]
    public void ArrivedEffectIsANewTargetThatRegistersItself()
    {
        EngineCollection.Fresh();
        // The static registry is cleared so Find cannot return an entry left by another test.
        SDEntityTargetEffect_.LIST.Clear();
        var prefab = new GameObject("arrived");
        prefab.AddComponent<SDEntityTargetEffect_>().EntityId = 42;
        var tracker = new GameObject("arrow").AddComponent<SDEffectGoalOrientTracker>();
        tracker.ArrivedPrefab = prefab;
        // One step runs the new components' frame callbacks before the tracker is used.
        EngineLoop.Step(0.02f);

        tracker.ActiveArrivedPrefab(new Vector3(1, 0, 2), false);
        // The prefab is destroyed before the lookup, so the asserts see the clone at the requested
        // position.
        Object.Destroy(prefab);

        SDEntityTargetEffect_ arrived = SDEntityTargetEffect_.Find(42);
        Assert.NotNull(arrived);
        Assert.Equal(new Vector3(1, 0, 2), arrived.transform.position);
    }

    class Requester : MonoBehaviour
    {
        public List<string> loaded = new List<string>();
        bool asked;

        void Update()
        {
            // The flag limits the request to the first Update.
            if (asked) return;
            asked = true;
            GResources.LoadAsync("icons/sword", typeof(Sprite), (path, asset, data) => loaded.Add(path), null, 0, false, false);
        }
    }

    [Fact]
    public void AssetAskedForDuringAFrameArrivesOnTheNextFrame()
    {
        EngineCollection.Fresh();
        var requester = new GameObject("ui").AddComponent<Requester>();
        EngineLoop.Step(0.02f);
        // Still empty after the step that made the request.
        Assert.Empty(requester.loaded);
        EngineLoop.Step(0.02f);
        Assert.Equal(new[] { "icons/sword" }, requester.loaded);
    }
}
