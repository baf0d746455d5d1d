/*
 * Picks a rotation vector at Start and spins the transform by it. With m_bRandomInRange each axis
 * is drawn separately between min and max; otherwise the whole min or max vector is chosen by a
 * coin flip. One-shot mode applies the vector once as degrees and disables the component, while
 * otherwise Update turns it into degrees per second using the engine delta time, in world or local
 * space. Speed changes scale the chosen vector, and a replay re-enables the component and picks
 * again.
 */
using UnityEngine;

/// <summary>
/// ランダムな回転速度で回転するスクリプト
/// </summary>
public class NcxRandomRotation : NcEffectBehaviour
{
	public	bool			m_bWorldSpace	= false;
	public	bool			m_bOneShot		= false;

	public	Vector3			m_vRotationValueMin	= new Vector3( 0.0f, -360.0f, 0.0f );
	public	Vector3			m_vRotationValueMax	= new Vector3( 0.0f, 360.0f, 0.0f );
	/// <summary> 範囲内でランダム処理を行い回転値を設定（Falseなら片方に決定) </summary>
	public	bool			m_bRandomInRange	= true;

	protected Vector3			m_vRotationValue;
	
	/// <summary>
	/// Startメソッド
	/// </summary>
	void Start()
	{
		if ( m_bRandomInRange )
		{
			m_vRotationValue.x = Random.Range( m_vRotationValueMin.x, m_vRotationValueMax.x );
			m_vRotationValue.y = Random.Range( m_vRotationValueMin.y, m_vRotationValueMax.y );
			m_vRotationValue.z = Random.Range( m_vRotationValueMin.z, m_vRotationValueMax.z );
		}
		else
		{
			// A draw above 0.5 picks max, so min and max each come up about half the time.
			if ( Random.Range( 0.0f, 1.0f ) > 0.5f )
			{
				m_vRotationValue = m_vRotationValueMax;
			}
			else
			{
				m_vRotationValue = m_vRotationValueMin;
			}
		}
		if ( m_bOneShot )
		{
			transform.Rotate( m_vRotationValue );
			enabled = false;
		}
	}
	
	/// <summary>
	/// Updateメソッド
	/// </summary>
	void Update()
	{
		transform.Rotate( 
		                 GetEngineDeltaTime()*m_vRotationValue.x, 
		                 GetEngineDeltaTime()*m_vRotationValue.y, 
		                 GetEngineDeltaTime()*m_vRotationValue.z, m_bWorldSpace ? Space.World : Space.Self);
	}

	/// <summary>
	/// 更新速度調整
	/// </summary>
	/// <param name="fSpeedRate"></param>
	/// <param name="bRuntime">実行中にスピードアップの場合はTrueになる</param>
	public override void	OnUpdateEffectSpeed( float fSpeedRate, bool bRuntime )
	{
		// Scales only the already chosen vector; the next Start (e.g. on replay) picks again from
		// min/max without this factor.
		m_vRotationValue *= fSpeedRate;
	}

	/// <summary>
	/// リプレイ準備のリセット
	/// </summary>
	public override void	OnResetReplayStage( bool bClearOldParticle )
	{
		base.OnResetReplayStage( bClearOldParticle );
		if ( !enabled )
		{
			enabled	= true;
		}
		Start();
	}
}
