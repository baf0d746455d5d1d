/*
 * Flies a projectile along a cubic Bezier curve from a fixed start to a point ArrivedDistance
 * short of the moving target. Control points are tilted by the start and end tangent angles. Each
 * frame it estimates how far along the curve its current position is, takes its speed from
 * SpeedCurve at that fraction, faces the curve point at that fraction, and steps toward it. While
 * HoldTime lasts and an Origin is set, it sits on the origin instead. Arrival inside the check
 * radius destroys it at once; a step that would overshoot sets NextDestroy, and the effect is
 * destroyed on the next frame.
 */
using UnityEngine;

public class SDEffectBezierTracker : SDEffectGoalOrientTracker
{
    //贝塞尔曲线-终结部分的角度偏移 可以调整终结部分角度，
    [Range(-180.0f, 180.0f)]
    public float EndTangentAngle = 0.0f;
    //贝塞尔曲线起始点的角度偏移
    [Range(-180.0f, 180.0f)]
    public float StartTangentAngle = 70.0F;
    //贝塞尔曲线创建部分的半径
    public float StartTangentLength = 1.0f;
    //贝塞尔曲线终结部分的半径
    public float EndTangentLength = 1.0f;

    /// <summary>
    /// Cubic Bernstein form: t=0 gives p, t=1 gives q, and t=0.5 gives (p + 3a + 3b + q)/8.
    /// </summary>
    public static Vector3 CalculateBezier(float t, Vector3 p, Vector3 a, Vector3 b, Vector3 q)
	{
		float tt = t * t;
		float ttt = tt * t;
		float u = 1.0f - t;
		float uu = u * u;
		float uuu = uu * u;
		Vector3 v = uuu * p;
		v += 3.0f * uu * t * a;
		v += 3.0f * u * tt * b;
		v += ttt * q;
		return v;
	}

	/// <summary>
	/// Flattens dir to the horizontal plane and turns it by angle about the horizontal axis at
	/// right angles to it, so the angle tilts the tangent up or down.
	/// </summary>
	public static Vector3 TangentDir(Vector3 dir, float angle)
	{
		dir.y = 0.0f;
		Vector3 axis = Vector3.Cross(dir, Vector3.up).normalized;
		return (Quaternion.AngleAxis(angle, axis) * dir).normalized;
	}

    /// <summary>
    /// 重新开始播放
    /// </summary>
    /// <returns>返回值为false表示重启失败，需要删除掉这个过程</returns>
    public override bool ReStart()
    {
        // Any failure calls DestroyEffect and returns false, as the base contract requires.
        if (!base.ReStart())
        {
            return false;
        }

        if (null == Target)
        {
            DestroyEffect(false, 0.2f, true);
            return false;
        }

        if (SpeedCurve == null)
        {
            DestroyEffect(false, 0.2f, true);
            return false;
        }

        LookAt(Target.TargetPosition(BodyPart, TargetNode));
        // The start of the curve is fixed here and changes again only while holding.
        m_StartPosition = transform.position;

        return true;
    }

    //Tracker的终结方式和其他指向性Tracker不同，所以的在体力计算上，涉及到生命周期，通过重载实现
    protected override bool CheckArrvied(Vector3 now_pos, Vector3 target, float moveDelta)
    {
        float m_target_dis = Vector3.Distance(now_pos, target);
        if (m_target_dis < ArrivedCheckRadius)
        {
            return true;
        }
        else
        {
			if (m_target_dis < moveDelta)
			{
                //结束时，转换销毁状态
                NextDestroy = true;
                return false;
            }
            return false;
        }
    }

    /// <summary>
    /// Narrows a parameter range by halving, moving the upper bound when the midpoint is nearer the
    /// end than cur is, and the lower bound when it is farther from the start than cur is. It
    /// returns the upper bound once the range is under 0.1, or after 20 rounds. At cur == start the
    /// lower bound stays 0 and, when midpoints lie nearer the end, the upper bound goes 0.5, 0.25,
    /// 0.125, 0.0625, which is returned.
    /// </summary>
    private static float CalculateBezierTargetPercentage(Vector3 start, Vector3 end, Vector3 cur, Vector3 startTanPos, Vector3 endTanPos)
    {
        float beginPercentage = 0.0f;
        float endPercentage = 1.0f;

        float distEnd = Vector3.Distance(cur, end);
        float distStart = Vector3.Distance(cur, start);
        for (int iter = 0; iter < 20; ++iter)
        {
            float mid = 0.5f * (beginPercentage + endPercentage);
            Vector3 midPos = CalculateBezier(mid, start, startTanPos, endTanPos, end);

            if (Vector3.Distance(midPos, end) < distEnd)
                endPercentage = mid;

            if (Vector3.Distance(midPos, start) < distStart)
                beginPercentage = mid;

            if (endPercentage - beginPercentage < 0.1f)
                return endPercentage;
        }
        return endPercentage;
    }

    //--------------------Unity Event--------------------
    protected virtual void Update()
    {
        if (m_DestroyEffectCalled)
            return;

        float timePassed = Time.time - StartTime;
        bool CanHold = false;
        // Holding needs an Origin; without one the projectile starts moving at once.
        if (timePassed < HoldTime && null != Origin)
        {
            CanHold = true;
        }

        if (null == Target)
        {
            DestroyEffect(false, 0.2f, true);
            return;
        }

        //此时的Tracker的终结方式和其他指向性Tracker相同，有nextDestrpy体力
        Vector3 targetPosition = Target.TargetPosition(BodyPart, TargetNode);
        if (NextDestroy)
        {
            ActiveArrivedPrefab(targetPosition, false);
            DestroyEffect(true, DestroySmoothTime, true);
            return;
        }

        //位置计算
        Vector3 newPos = Vector3.zero;
        Vector3 endPos = targetPosition;
        float moveDelta = 0.0f;
        if (CanHold)
        {
            if (Origin)
            {
                newPos = Origin.TargetPosition(BodyPart, OriginNode);
            }
            else
            {
                newPos = cacheTransform.position;
            }

            m_StartPosition = newPos;
        }
        else
        {
            float deltaSpeed;
            // The direction runs from the fixed start to the current target, so the curve's end
            // follows a moving target.
            Vector3 direction = targetPosition - m_StartPosition;
            direction.Normalize();
            endPos = targetPosition - direction * ArrivedDistance;
			
			Vector3 startTanPos = m_StartPosition + TangentDir(direction, StartTangentAngle) * StartTangentLength;
			Vector3 endTanPos = endPos + TangentDir(-direction, EndTangentAngle) * EndTangentLength;
			float percentage = CalculateBezierTargetPercentage(m_StartPosition, endPos, cacheTransform.position, startTanPos, endTanPos);
			deltaSpeed = SpeedCurve.Evaluate(percentage) * SpeedScale;
			
			Vector3 lookAtPos = endPos;
			// The returned fraction is never above 1; at exactly 1 the projectile faces the end
			// point directly.
			if (percentage < 1.0f)
			{
				lookAtPos = CalculateBezier(percentage, m_StartPosition, startTanPos, endTanPos, endPos);
			}
			cacheTransform.LookAt(lookAtPos);
			Vector3 curveDirection = lookAtPos - cacheTransform.position;
			curveDirection.Normalize();
			
			// The step length is speed times frame time, taken toward the aimed curve point rather
			// than along the exact curve.
			Vector3 moveVec = curveDirection * deltaSpeed * Time.deltaTime;
			newPos = cacheTransform.position + moveVec;
			moveDelta = moveVec.magnitude;
        }
        if (CheckArrvied(newPos, endPos, moveDelta))
        {
            ActiveArrivedPrefab(targetPosition, false);
            DestroyEffect(true, DestroySmoothTime, true);
            return;
        }

        cacheTransform.position = newPos;
        LastPosition = newPos;
    }
}
