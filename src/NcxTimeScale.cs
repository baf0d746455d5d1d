/*
 * Animates a time-scale factor from a curve and exposes the product of all live instances through
 * the static timeScale. Instances register in Awake and unregister in OnDestroy. Start records
 * Time.realtimeSinceStartup, which doesn't follow Time.timeScale, and Update waits out any delay,
 * normalizes elapsed real time by the duration and samples the curve there. Past progress 1 the
 * value returns to 1 and the object is deactivated (replay), destroyed, or the component disabled,
 * depending on auto-destruct.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// タイムスケールを変更するスクリプトファイル
/// </summary>
public class NcxTimeScale : NcEffectBehaviour
{
	/// <summary>
	/// Shared by every instance; filled in Awake and emptied in OnDestroy.
	/// </summary>
	static private List<NcxTimeScale> LIST = new List<NcxTimeScale>();

	public static float timeScale{
		get {
			float	fScale = 1;
			foreach ( NcxTimeScale t in LIST ) {
				// Only enabled instances count: values 0.5 and 0.4 give 0.2, and with none enabled
				// the result is 1.
				if ( t.enabled ) {
					fScale *= t.m_fRunningValue;
				}
			}
			return	fScale;
		}
	}

	//-------------------------------------------------
	// データ群

	/// <summary>
	/// アニメーション再生時間[秒]
	/// </summary>
	public float				m_fDurationTime	= 0.6f;

	/// <summary>
	/// ディレイ再生時間[秒]
	/// </summary>
	public float				m_fDelayTime	= 0.0f;

	/// <summary>
	/// オートディストラクト
	/// </summary>
	public	bool				m_bAutoDestruct	= true;

	/// <summary>
	/// メインプレイヤー以外では再生しない
	/// </summary>
	public bool					m_bOnlyMainPlayer = false;

	/// <summary>
	/// 時間スケールカーブ情報
	/// </summary>
	public AnimationCurve	m_ValueCurve = new AnimationCurve();
	
	//-------------------------------------------------
	// ランタイム変数

	/// <summary>
	/// 再生開始時間
	/// </summary>
	protected	float m_fStartTime;
	/// <summary>
	/// アニメーション開始時間
	/// </summary>
	protected	float m_fStartAnimTime;
	/// <summary>
	/// 実行中のカーブ値
	/// </summary>
	protected	float		m_fRunningValue = 1;

	//-------------------------------------------------
	// メソッド群
	

	void	Awake()
	{
		LIST.Add( this );
	}
	protected override	void	OnDestroy()
	{
		LIST.Remove( this );
		base.OnDestroy();
	}

	/// <summary>
	/// リプレイ準備のリセット
	/// </summary>
	public override void	OnResetReplayStage( bool bClearOldParticle )
	{
		base.OnResetReplayStage( bClearOldParticle );
		ResetAnimation();
	}

	/// <summary>
	/// 再生状態のリセット（外部使用を想定）
	/// </summary>
	public virtual	void	ResetAnimation()
	{
		if ( !enabled )
		{
			enabled	= true;
		}
		// The factor is reset to neutral before restarting so the static product isn't left at the
		// last curve value.
		m_fRunningValue	= 1;
		Start();
	}
	
	/// <summary>
	/// 生成されてからUpdate前に呼ばれるメソッド
	/// </summary>
	void Start()
	{
		if ( m_bOnlyMainPlayer && !SDFXUtil.CheckIsMainPlayerValid( this ) )
		{
			// A zero start time makes Update return at once.
			m_fStartTime	= 0;
			base.enabled	= false;
			return;
		}

		m_fStartAnimTime = 0;
		m_fStartTime = Time.realtimeSinceStartup;
		if ( 0.0f >= m_fDelayTime )
		{
			// Without a delay the animation starts now; otherwise zero marks it as pending until
			// Update sees the delay pass.
			m_fStartAnimTime = Time.realtimeSinceStartup;
		}
	}

	/// <summary>
	/// 毎フレーム呼ばれるメソッド
	/// </summary>
	void Update()
	{
		if ( 0 == m_fStartTime )
		{
			return;
		}
		float	fElapsedTime = Time.realtimeSinceStartup;

		if ( 0 == m_fStartAnimTime && 0 != m_fDelayTime )
		{
			if ( fElapsedTime < ( m_fStartTime + m_fDelayTime ) )
			{
				return;
			}
			m_fStartAnimTime = fElapsedTime;
		}

		//経過時間
		float	fElapsedAnimTime = fElapsedTime - m_fStartAnimTime;
		if ( 0.0f != m_fDurationTime )
		{
			// A zero duration leaves the raw seconds, so the animation then ends after 1 s.
			fElapsedAnimTime /= m_fDurationTime;
		}

		//アニメーション終了
		if ( 1f < fElapsedAnimTime )
		{
			//最終値を設定
			m_fRunningValue = 1f;
			if ( m_bAutoDestruct )
			{
				//リプレイ状態のときのみオブジェクトキャッシュに戻す
				if ( m_bReplayState )
				{
					NcEffectBehaviour.SetActiveRecursively( gameObject, false );
				}
				else
				{
					Object.DestroyObject( gameObject );
				}
			}
			else
			{
				// Disabling also drops this instance from the static product.
				enabled			= false;
			}
		}
		else if ( null != m_ValueCurve )
		{
			// The curve is read at progress 0..1; e.g. 0.3 s into a 0.6 s duration reads it at
			// 0.5.
			m_fRunningValue = m_ValueCurve.Evaluate( fElapsedAnimTime );
		}
	}
}
