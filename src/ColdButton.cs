using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A button that cools down after each accepted click: for clickColdTime seconds further clicks
/// do not reach onClick and raise onColdClick instead.
/// </summary>
public class ColdButton : Button
{
    public float clickColdTime = 1f;
    public ButtonClickedEvent onColdClick = new ButtonClickedEvent();
    float m_LastClickTime = float.NegativeInfinity;

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable())
        {
            return;
        }
        float now = Time.unscaledTime;
        if (now - m_LastClickTime < clickColdTime)
        {
            onColdClick.Invoke();
            return;
        }
        m_LastClickTime = now;
        base.OnPointerClick(eventData);
    }
}
