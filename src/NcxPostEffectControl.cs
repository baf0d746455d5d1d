using UnityEngine;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// NcEffectAniBehaviour のポストエフェクトコントロールファイル
/// </summary>
public class NcxPostEffectControl : NcEffectAniBehaviour
{
	//==================================================

	/// <summary>
	/// 演出設定名
	/// </summary>
	public enum ImageEffectType
	{
		/// <summary> グレースケール  </summary>
		GrayScale,
		/// <summary> スクリーンオーバーレイ </summary>
		ScreenOverlay,
		/// <summary> モーションブラー </summary>
		MotionBlur,
		/// <summary> 放射状モーションブラー </summary>
		RadialMotionBlur,
	}
	/// <summary>
	/// Receives progress as elapsed time divided by duration; values above 1 mean finished.
	/// </summary>
	private delegate void UpdateCallBackDelegate( float percent );

	//-------------------------------------------------
	// データ群

	/// <summary> アニメーション再生時間[秒] </summary>
	public float			m_fDurationTime		= 2.0f;

	/// <summary> ディレイ再生時間[秒] </summary>
	public float			m_fDelayTime		= 0.0f;

	/// <summary> 演出効果タイプ </summary>
	public ImageEffectType	m_ImageEffectType	= ImageEffectType.GrayScale;

	/// <summary>
	/// グレースケールウエイト
	/// </summary>
	public	AnimationCurve	m_fWeights			= new AnimationCurve();

	/// <summary>
	/// 演出完了後に効果を継続する
	/// </summary>
	public bool				m_bHoldEnable		= false;

	/// <summary>
	/// スクリーンオーバーレイテクスチャ
	/// </summary>
	public Texture2D			m_OverlayTexture	= null;

	/// <summary>
	/// モーションブラー効果をExtra指定
	/// </summary>
	public bool				m_bExtraBlur		= false;

	/// <summary>
	/// オーバーレイカラーモード設定
	/// </summary>
	public ScreenOverlay.OverlayBlendMode m_BlendMode = ScreenOverlay.OverlayBlendMode.Overlay;

	//-------------------------------------------------
	// ランタイム変数

	/// <summary>
	/// 再生開始時間
	/// </summary>
	private float		m_fStartTime;
	/// <summary>
	/// ターゲットカメラ
	/// </summary>
	private	Camera		m_TargetCamera;
	/// <summary>
	/// グレースケールコンポーネント
	/// </summary>
	private	Grayscale	m_GrayscaleComponent;
	/// <summary>
	/// スクリーンオーバーレイコンポーネント
	/// </summary>
	private	ScreenOverlay	m_ScreenOverlayComponent;
	/// <summary>
	/// シンプルモーションブラーコンポーネント
	/// </summary>
	private MotionBlur	m_MotionBlurComponent;
	/// <summary>
	/// 放射状モーションブラーコンポーネント
	/// </summary>
	private	RadialMotionBlur	m_RadialMotionBlurComponent;

	/// <summary>
	/// 更新デリゲート
	/// </summary>
	private event UpdateCallBackDelegate	UpdateCallbackEvtHandler;

	//-------------------------------------------------
	// メソッド群

	/// <summary>
	/// 初期化カメラ
	/// </summary>
	private void InitCamara()
	{
		m_TargetCamera	= null;

		// ターゲットカメラを
		m_TargetCamera = CoreUtility.FindCameraForLayerAndClearFlags( gameObject.layer, CameraClearFlags.Skybox );
		if ( null == m_TargetCamera )
		{
			m_TargetCamera = CoreUtility.FindCameraForLayerAndClearFlags( gameObject.layer, CameraClearFlags.SolidColor );
		}
		if ( null == m_TargetCamera && calrivio.CameraController.mainCamera != null && calrivio.CameraController.mainCamera.cullingMask == 0 )
		{
			m_TargetCamera	= calrivio.CameraController.mainCamera;
		}
	}

	/// <summary>
	/// エフェクトを無効にする
	/// </summary>
	private void disableEffects()
	{
		// With hold enabled, the image effects stay on even when this component is disabled or
		// destroyed.
		if ( !m_bHoldEnable )
		{
			if ( null != m_GrayscaleComponent )
			{
				m_GrayscaleComponent.enabled = false;
			}
			if ( null != m_ScreenOverlayComponent )
			{
				m_ScreenOverlayComponent.enabled = false;
			}
			if ( null != m_MotionBlurComponent )
			{
				m_MotionBlurComponent.enabled	= false;
			}
			if ( null != m_RadialMotionBlurComponent )
			{
				m_RadialMotionBlurComponent.enabled	= false;
			}
		}
	}

	/// <summary>
	/// 無効化時に呼ばれるメソッド
	/// </summary>
	protected void OnDisable()
	{
		disableEffects();
	}

	/// <summary>
	/// コンポーネントが無効化され、破棄される前に呼ばれるメソッド
	/// </summary>
	protected override void OnDestroy()
	{
		disableEffects();
	}

	/// <summary>
	/// Update前に呼ばれるメソッド
	/// </summary>
	void Start()
	{
		InitCamara();

		if ( null == m_TargetCamera )
		{
			// Without a camera the start time stays zero, so Update never runs the effect.
			return;
		}
		m_fStartTime = GetEngineTime();

		//ディレイが設定されていなければタイマー開始
		if ( m_fDelayTime <= 0 )
		{
			InitAnimationTimer();
		}

		//情報の設定と処理の設定
		if ( ImageEffectType.GrayScale == m_ImageEffectType )
		{
			m_GrayscaleComponent = m_TargetCamera.GetComponent<Grayscale>();
			// Only the component for the chosen type is fetched. The other types are left null, so
			// disableEffects skips them.
			UpdateCallbackEvtHandler = new UpdateCallBackDelegate( this.UpdateGrayscale );
		}
		else if ( ImageEffectType.ScreenOverlay == m_ImageEffectType )
		{
			m_ScreenOverlayComponent	= m_TargetCamera.GetComponent<ScreenOverlay>();
			// The settings are applied only when the camera has a ScreenOverlay, as in the
			// MotionBlur path below; every type is null-checked later in its update method.
			if ( null != m_ScreenOverlayComponent )
			{
				m_ScreenOverlayComponent.texture	= m_OverlayTexture;
				m_ScreenOverlayComponent.blendMode	= m_BlendMode;
			}
			UpdateCallbackEvtHandler = new UpdateCallBackDelegate( this.UpdateScreenOverlay );
		}
		else if ( ImageEffectType.MotionBlur == m_ImageEffectType )
		{
			m_MotionBlurComponent = m_TargetCamera.GetComponent<MotionBlur>();
			if ( null != m_MotionBlurComponent )
			{
				m_MotionBlurComponent.extraBlur	= m_bExtraBlur;
			}
			UpdateCallbackEvtHandler = new UpdateCallBackDelegate( this.UpdateMotionBlur );
		}
		else if( ImageEffectType.RadialMotionBlur == m_ImageEffectType )
		{
			m_RadialMotionBlurComponent = m_TargetCamera.GetComponent<RadialMotionBlur>();
			UpdateCallbackEvtHandler = new UpdateCallBackDelegate( this.UpdateRadialMotionBlur );
		}
	}

	/// <summary>
	/// Updateメソッド
	/// </summary>
	void Update()
	{
		if ( 0 == m_fStartTime )
		{
			return;
		}
		if ( !IsStartAnimation() && 0 != m_fDelayTime )
		{
			if ( GetEngineTime() < ( m_fStartTime + m_fDelayTime ) )
			{
				return;
			}
			InitAnimationTimer();
		}

		//経過時間から進捗度を計算
		float percent = m_Timer.GetTime();
		// A zero duration leaves progress in raw seconds, so the effect ends once one second has
		// passed.
		if ( 0.0f != m_fDurationTime )
		{
			percent /= m_fDurationTime;
		}

		// The delegate is set in Start for every effect type once a camera is found; the zero
		// start-time check above guards the path where it is not.
		UpdateCallbackEvtHandler( percent );
	}

	/// <summary>
	/// グレースケールの更新
	/// </summary>
	/// <param name="percent"> 経過時間とエフェクト再生時間を加味しての進捗度 </param>
	void UpdateGrayscale( float percent )
	{
		//カメラが見つかっていなければ終わる
		if ( null == m_GrayscaleComponent )
		{
			return;
		}

		//進捗度が１以上の場合終了
		if ( 1.0f < percent )
		{
			enabled = false;
			//持続させない場合のみ終了
			if ( !m_bHoldEnable )
			{
				m_GrayscaleComponent.enabled = false;
			}
			return;
		}

		//有効化を忘れてたら有効化する
		if ( !m_GrayscaleComponent.enabled )
		{
			m_GrayscaleComponent.enabled = true;
		}

		//重み値の計算
		m_GrayscaleComponent.m_Weights	= m_fWeights.Evaluate( percent );
	}

	/// <summary>
	/// スクリーンオーバーレイの更新
	/// </summary>
	/// <param name="percent"> 経過時間とエフェクト再生時間を加味しての進捗度 </param>
	void UpdateScreenOverlay( float percent )
	{
		//カメラが見つかっていなければ終わる
		if ( null == m_ScreenOverlayComponent )
		{
			return;
		}

		//進捗度が１以上の場合終了
		if ( 1.0f < percent )
		{
			enabled = false;
			//持続させない場合のみ終了
			if ( !m_bHoldEnable )
			{
				m_ScreenOverlayComponent.enabled	= false;
				// The texture is cleared along with disabling so a later overlay does not show the
				// old image.
				m_ScreenOverlayComponent.texture	= null;
			}
			return;
		}

		//有効化を忘れてたら有効化する
		if ( !m_ScreenOverlayComponent.enabled )
		{
			m_ScreenOverlayComponent.enabled = true;
		}

		//強度の計算
		m_ScreenOverlayComponent.intensity = m_fWeights.Evaluate( percent );
	}

	/// <summary>
	/// シンプルモーションブラーの更新
	/// </summary>
	/// <param name="percent"> 経過時間とエフェクト再生時間を加味しての進捗度 </param>
	void UpdateMotionBlur( float percent )
	{
		//カメラが見つかっていなければ終わる
		if ( null == m_MotionBlurComponent )
		{
			return;
		}
		
		//進捗度が１以上の場合終了
		if ( 1.0f < percent )
		{
			enabled = false;
			//持続させない場合のみ終了
			if ( !m_bHoldEnable )
			{
				m_MotionBlurComponent.enabled	= false;
			}
			return;
		}
		
		//有効化を忘れてたら有効化する
		if ( !m_MotionBlurComponent.enabled )
		{
			m_MotionBlurComponent.enabled = true;
		}

		//強度の計算
		m_MotionBlurComponent.blurAmount = m_fWeights.Evaluate( percent );
	}

	/// <summary>
	/// 放射状モーションブラーの更新
	/// </summary>
	/// <param name="percent"> 経過時間とエフェクト再生時間を加味しての進捗度 </param>
	void UpdateRadialMotionBlur( float percent )
	{
		//カメラが見つかっていなければ終わる
		if ( null == m_RadialMotionBlurComponent )
		{
			return;
		}
		
		//進捗度が１以上の場合終了
		if ( 1.0f < percent )
		{
			enabled = false;
			//持続させない場合のみ終了
			if ( !m_bHoldEnable )
			{
				m_RadialMotionBlurComponent.enabled = false;
			}
			return;
		}
		
		//有効化を忘れてたら有効化する
		if ( !m_RadialMotionBlurComponent.enabled )
		{
			m_RadialMotionBlurComponent.enabled = true;
		}
		
		//強度の計算
		m_RadialMotionBlurComponent.Intensity = m_fWeights.Evaluate( percent );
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
	public override	void	ResetAnimation()
	{
		base.ResetAnimation();
		if ( !enabled )
		{
			enabled	= true;
		}
		//ディレイ設定がされていれば再度初期化タイミングを合わせるためにNULLに
		if ( m_fDelayTime > 0 )
		{
			m_Timer	= null;
		}
		// Start runs again, so the camera and effect components are looked up afresh for the
		// current type.
		m_TargetCamera			= null;
		UpdateCallbackEvtHandler= null;
		m_fStartTime			= 0;
		Start();
	}
}
