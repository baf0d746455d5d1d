/*
 * Animates a CanvasRenderer's color over time. Update adds the frame time to a running total and
 * stops once the total passes a positive duration. It turns the total into a normalized time and,
 * when the color curve is on, sets the color by lerping between the two colors at the curve's
 * value. ResetToBeginning zeroes the total so the animation restarts.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICurveAnimation : MonoBehaviour
{
    public float m_fDuration = 1.0f;
    public float m_fRepeatInterval;

    public bool bColorCurve;
    public Color FromColor = Color.white;
    public Color ToColor = Color.white;
    public AnimationCurve ColorCurve;

    private float m_fAccumTime;

    private CanvasRenderer m_CanvasRenderer;
    private void Start()
    {
        m_CanvasRenderer = GetComponent<CanvasRenderer>();
    }
    void Update()
    {
        if (null == m_CanvasRenderer)
        {
            m_CanvasRenderer = GetComponent<CanvasRenderer>();
            if (null == m_CanvasRenderer)
            {
                //没有CanvasRenderer
                return;
            }
        }

        m_fAccumTime += Time.deltaTime;
        // A duration of zero or less never stops the update, so the animation then runs
        // indefinitely.
        if (m_fDuration > 0 && m_fAccumTime > m_fDuration)
        {
            return;
        }
        float normalizeTime = 0;
        if (m_fRepeatInterval > 0)
        {
            // The time wraps by the repeat interval; for example, an interval of 0.5 with 0.7 s
            // elapsed gives 0.2 / 0.5 = 0.4.
            normalizeTime = (m_fAccumTime % m_fRepeatInterval) / m_fRepeatInterval;
        }
        else
        {
            normalizeTime = m_fAccumTime / m_fDuration;
        }

        if (bColorCurve)
        {
            m_CanvasRenderer.SetColor(Color.Lerp(FromColor, ToColor, ColorCurve.Evaluate(normalizeTime)));
        }
    }

    [ContextMenu("ResetToBeginning")]
    public void ResetToBeginning()
    {
        m_fAccumTime = 0;
    }
}
