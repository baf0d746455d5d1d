using UnityEngine;
using Xunit;

[Collection("Engine")]
public class EffectTests
{
    [Fact]
    public void RandomRotationSpinsItsTransformEachFrame()
    {
        EngineCollection.Fresh();
        var go = new GameObject("fx");
        var spin = go.AddComponent<NcxRandomRotation>();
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
        spin.m_bOneShot = true;

        EngineLoop.Step(0.5f);
        EngineLoop.Step(0.5f);
        Assert.Equal(30f, go.transform.eulerAngles.y, 2);
        Assert.False(spin.enabled);
    }
}
