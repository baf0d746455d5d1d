/*
 * Drives material properties over time from a list of curve entries. Each NcxMaterialCurve turns
 * elapsed time into a progress value, samples its AnimationCurve there and lerps between its From
 * and To vectors. UpdateAnimation then writes the result into one material slot as a float, color,
 * vector, texture scale/offset or render queue. Start or ResetAnimation stamp the start time and
 * cache the material holder, which is an INcxMaterialModifier or else the Renderer; with a delay
 * the holder stays disabled until LateUpdate sees the delay pass. After the duration the object is
 * deactivated (replay) or destroyed when auto-destruct is set, and the remaining methods copy,
 * append, get, set, add and remove entries for editing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// NcEffectAniBehaviour のマテリアル強制コントロールファイル
/// </summary>
public class NcxMaterialCurveAnimation : NcEffectAniBehaviour
{
	/// <summary>
	/// マテリアルコントロールカーブ情報
	/// </summary>
	[System.Serializable]
	public class NcxMaterialCurve
	{
		/// <summary>
		/// Margin used by the draw-range methods: the fixed range pads the edit range by 0.2 on
		/// every side, and the variable range grows each edge by 20% of the current span.
		/// </summary>
		protected const float	m_fOverDraw			= 0.2f;

		/// <summary> 周回設定 </summary>
		public float	m_fRepeatInterval	= 0.0f;
		/// <summary>
		/// Slot in the running material array; UpdateAnimation skips entries whose index is at or
		/// beyond that array's length.
		/// </summary>
		public int		m_MaterialIndex		= 0;

		/// <summary>
		/// Entries with this false are skipped by UpdateAnimation but stay in the list.
		/// </summary>
		public	bool	m_bEnabled				= true;
		/// <summary>
		/// Passed to the Material Set* calls, and used by GetCurveInfo(string) as the lookup key,
		/// where the first entry with an equal name wins.
		/// </summary>
		public	string m_PropertyName			= string.Empty;
		/// <summary>
		/// 適用タイプ
		/// </summary>
		[System.Serializable]
		public enum APPLY_TYPE
		{
			/// <summary>
			/// UpdateAnimation's switch has no case for NONE, so such an entry is evaluated but
			/// writes nothing.
			/// </summary>
			NONE			= 0,

			/// <summary>
			/// Float値設定
			/// </summary>
			FLOAT			,
			/// <summary>
			/// 色設定
			/// </summary>
			COLOR			,
			/// <summary>
			/// ベクトル設定
			/// </summary>
			VECTOR			,
			/// <summary>
			/// テクスチャ座標設定
			/// </summary>
			TEXTURECOORD	,
			/// <summary>
			/// マテリアルレンダーキュー設定
			/// </summary>
			RENDER_QUEUE	,
		}
		/// <summary>
		/// 適用タイプ
		/// </summary>
		public	APPLY_TYPE	m_ApplyType			= APPLY_TYPE.FLOAT;
		/// <summary>
		/// 曲線情報
		/// </summary>
		public	AnimationCurve	m_AniCurve		= new AnimationCurve();
		/// <summary>
		/// 開始値
		/// </summary>
		public	Vector4			m_FromValue		= Vector4.zero;
		/// <summary>
		/// 終了値
		/// </summary>
		public	Vector4 		m_ToValue		= Vector4.zero;

		public	NcxMaterialCurve()
		{
		}

		/// <summary>
		/// 複製を得る
		/// </summary>
		/// <returns></returns>
		public	NcxMaterialCurve	GetClone()
		{
			// The curve is rebuilt from its keys so the clone gets its own AnimationCurve; the
			// keys constructor carries only keyframes, so the wrap modes are copied separately.
			NcxMaterialCurve dest = new NcxMaterialCurve();

			dest.m_AniCurve						= new AnimationCurve( m_AniCurve.keys );
			dest.m_AniCurve.postWrapMode		= m_AniCurve.postWrapMode;
			dest.m_AniCurve.preWrapMode			= m_AniCurve.preWrapMode;

			dest.m_bEnabled						= m_bEnabled;
			dest.m_fRepeatInterval				= m_fRepeatInterval;
			dest.m_MaterialIndex				= m_MaterialIndex;
			dest.m_PropertyName					= m_PropertyName;
			dest.m_ApplyType					= m_ApplyType;
			dest.m_FromValue					= m_FromValue;
			dest.m_ToValue						= m_ToValue;
			
			return	dest;
		}

		/// <summary>
		/// 複製する
		/// </summary>
		/// <param name="target"></param>
		public	void				CopyTo( NcxMaterialCurve target )
		{
			// Same field set as GetClone, written into an existing object, whose previous curve
			// object is replaced rather than edited.
			target.m_AniCurve					= new AnimationCurve( m_AniCurve.keys );
			target.m_AniCurve.postWrapMode		= m_AniCurve.postWrapMode;
			target.m_AniCurve.preWrapMode		= m_AniCurve.preWrapMode;

			target.m_bEnabled					= m_bEnabled;
			target.m_fRepeatInterval			= m_fRepeatInterval;
			target.m_MaterialIndex				= m_MaterialIndex;
			target.m_PropertyName				= m_PropertyName;
			target.m_ApplyType					= m_ApplyType;
			target.m_FromValue					= m_FromValue;
			target.m_ToValue					= m_ToValue;
		}

		/// <summary>
		/// 固定表示域取得
		/// </summary>
		public	Rect		GetFixedDrawRange()
		{
			// Yields x -0.2..1.2 and y -1.2..1.2, which is the 0..1 by -1..1 edit range of
			// GetEditRange padded by 0.2.
			return new Rect( -m_fOverDraw, -1-m_fOverDraw, 1+m_fOverDraw*2, 2+m_fOverDraw*2 );
		}

		/// <summary>
		/// 可変表示域取得
		/// </summary>
		public	Rect		GetVariableDrawRange()
		{
			Rect	vDrawRect;

			// A default Rect starts at zero size at the origin, so the resulting y range always
			// contains 0 even when every curve value is positive.
			vDrawRect = new Rect();
			for ( int i=0; i<m_AniCurve.keys.Length; ++i )
			{
				vDrawRect.yMin			= Mathf.Min( vDrawRect.yMin, m_AniCurve[i].value );
				vDrawRect.yMax			= Mathf.Max( vDrawRect.yMax, m_AniCurve[i].value );
			}
			// Samples t = 0, 0.05 … 0.95 to catch overshoot between keys; t = 1 itself is covered
			// only by a key there.
			for ( int i=0; i<20; ++i )
			{
				float	f				= m_AniCurve.Evaluate( (float)i/20 );
				vDrawRect.yMin			= Mathf.Min( vDrawRect.yMin, f );
				vDrawRect.yMax			= Mathf.Max( vDrawRect.yMax, f );
			}
			vDrawRect.xMin				= 0;
			vDrawRect.xMax				= 1;
			
			// Setting xMin keeps xMax, so the width grows before the next line uses it: width 1
			// gives xMin -0.2, width 1.2, then xMax 1 + 0.24 = 1.24; y values 0..1 likewise become
			// -0.2..1.24.
			vDrawRect.xMin				-= vDrawRect.width*m_fOverDraw;
			vDrawRect.xMax				+= vDrawRect.width*m_fOverDraw;
			vDrawRect.yMin				-= vDrawRect.height*m_fOverDraw;
			vDrawRect.yMax				+= vDrawRect.height*m_fOverDraw;
			return			vDrawRect;
		}

		/// <summary>
		/// 編集域取得
		/// </summary>
		/// <returns></returns>
		public	Rect		GetEditRange()
		{
			return new Rect( 0, -1, 1, 2 );
		}

		/// <summary>
		/// カーブの制限時間外のキーを制限時間内に収める処理
		/// NOTE:保存前に呼ぶべし、GUIで編集中は排他処理を行う事
		/// </summary>
		public	void		NormalizeCurveTime()
		{
			// Clamps every key time into 0..1. A key at 1.3 is removed and re-added at 1.0, and
			// the scan restarts at index 0 because removing and re-adding shifts the key indices.
			for ( int i=0; i<m_AniCurve.keys.Length; )
			{
				Keyframe	keyframe = m_AniCurve[i];
				float		fMin = Mathf.Max( 0, keyframe.time );
				float		fMax = Mathf.Min( 1, Mathf.Max( fMin, keyframe.time ) );
				if ( fMax != keyframe.time )
				{
					Keyframe	keyframeInfo = new Keyframe( fMax, keyframe.value, keyframe.inTangent, keyframe.outTangent );
					m_AniCurve.RemoveKey( i );
					i = 0;
					m_AniCurve.AddKey( keyframeInfo );
				}
				else
				{
					++i;
				}
			}
		}

		/// <summary>
		/// 計算
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public	Vector4		Evaluate( float time, float duration )
		{
			// Repeat mode wins over duration; for example interval 0.5 and time 1.2 give 1.2 % 0.5
			// = 0.2, so the curve is read at 0.4.
			if ( 0 != m_fRepeatInterval )
			{
				return	Vector4.Lerp( m_FromValue, m_ToValue, m_AniCurve.Evaluate( Mathf.Clamp01(time % m_fRepeatInterval / m_fRepeatInterval) ) );
			}
			else if ( 0 != duration )
			{
				// With duration 0.6 and time 0.3 the curve is read at 0.5; anything past the
				// duration clamps to 1.
				return	Vector4.Lerp( m_FromValue, m_ToValue, m_AniCurve.Evaluate( Mathf.Clamp01( time / duration ) ) );
			}

			// With neither interval nor duration the raw seconds are passed, so the curve's wrap
			// modes decide values beyond its last key.
			return	Vector4.Lerp( m_FromValue, m_ToValue, m_AniCurve.Evaluate( time ) );
		}
	} // NcxMaterialCurve
	
	//==============================================================================================

	//-------------------------------------------------
	// データ群

	/// <summary>
	/// カーブリスト
	/// </summary>
	[SerializeField]	public List< NcxMaterialCurve >	m_CurveInfoList = null;

	/// <summary>
	/// アニメーション再生時間[秒]
	/// </summary>
	public float	m_fDurationTime = 0.6f;
	/// <summary>
	/// ディレイ再生時間[秒]
	/// </summary>
	public float	m_fDelayTime	= 0.0f;
	/// <summary>
	/// オートディストラクト
	/// </summary>
	public	bool	m_bAutoDestruct	= true;
	
	//-------------------------------------------------
	// ランタイム変数

	/// <summary>
	/// 再生開始時間
	/// </summary>
	protected	float m_fStartTime		= 0.0f;
	/// <summary>
	/// 経過時間に足す時間
	/// </summary>
	protected	float m_fAddElapsedTime	= 0.0f;

	/// <summary>
	/// マテリアル更新オブジェクト
	/// </summary>
	protected INcxMaterialModifier m_cachedMaterialModifier;

	/// <summary>
	/// レンダラー
	/// </summary>
	protected Renderer m_cachedRenderer;

	/// <summary>
	/// 対象マテリアル群
	/// </summary>
	protected Material[] m_cachedMaterials;

	//-------------------------------------------------
	// メソッド群

	/// <summary>
	/// マテリアルが見つかるかチェック
	/// </summary>
	private bool CheckMaterial()
	{
		// A present modifier decides alone; the Renderer is consulted only when no
		// INcxMaterialModifier component exists.
		INcxMaterialModifier materialModifier = GetComponent<INcxMaterialModifier>();
		if( materialModifier != null )
		{
			return ( null != materialModifier.sharedMaterial );
		}
		else
		{
			if( null == GetComponent<Renderer>() || null == GetComponent<Renderer>().sharedMaterial)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// マテリアルホルダ初期化
	/// </summary>
	private void InitMaterialHolder()
	{
		m_cachedMaterialModifier = GetComponent<INcxMaterialModifier>();
		m_cachedRenderer = GetComponent<Renderer>();
		// Clearing the cache makes the next GetRunningMaterialArray fetch the arrays again from
		// the newly cached components.
		m_cachedMaterials = null;
	}
	/// <summary>
	/// マテリアルホルダ有効化
	/// </summary>
	private void EnableMaterialHolder()
	{
		// The Renderer is toggled only when there is no modifier, matching the priority used in
		// CheckMaterial.
		if( null != m_cachedMaterialModifier )
		{
			( m_cachedMaterialModifier as Behaviour ).enabled = true;
		}
		else if( null != m_cachedRenderer )
		{
			m_cachedRenderer.enabled = true;
		}
	}
	/// <summary>
	/// マテリアルホルダ無効化
	/// </summary>
	private void DisableMaterialHolder()
	{
		if( null != m_cachedMaterialModifier )
		{
			( m_cachedMaterialModifier as Behaviour ).enabled = false;
		}
		else if( null != m_cachedRenderer )
		{
			m_cachedRenderer.enabled = false;
		}
	}
	/// <summary>
	/// 動作中マテリアル群取得
	/// </summary>
	/// <returns></returns>
	private Material[] GetRunningMaterialArray()
	{
		// The array is fetched once per InitMaterialHolder, so later updates write into the same
		// Material objects.
		if( null != m_cachedMaterials ){
			return m_cachedMaterials;
		}

		if( null != m_cachedMaterialModifier )
		{
			m_cachedMaterials = m_cachedMaterialModifier.materials;
		}

		if( null != m_cachedRenderer )
		{
			// When both components exist, this later assignment replaces the modifier's array, so
			// the Renderer's materials are the ones animated.
			m_cachedMaterials = m_cachedRenderer.materials;
		}

		return m_cachedMaterials;
	}

	/// <summary>
	/// 経過時間に足す時間を設定
	/// </summary>
	public void	AdjustElapsedTime( float fAddStartTime )
	{
		// The offset is subtracted from the start time in Start/ResetAnimation and added to the
		// timer value in LateUpdate, so it must be set before those run to shift both.
		m_fAddElapsedTime = fAddStartTime;
	}
	
	/// <summary>
	/// アニメーション状態を取得
	/// </summary>
	/// <returns>int	-1:アニメーション状態なし	0:アニメーション終了	1:アニメーション中</returns>
	public override int GetAnimationState()
	{
		// Returns -1 while the component or its GameObject is inactive.
		if ( !enabled || !IsActive( gameObject ) )
		{
			return	-1;
		}
		// A duration of zero or less always reports 0 (finished) for an active component.
		if ( 0.0f < m_fDurationTime )
		{
			// A zero start time means Start has not stamped it yet, which counts as still
			// animating.
			if ( 0 == m_fStartTime || !IsEndAnimation() )
			{
				return	1;
			}
		}
		return	0;
	}

	/// <summary>
	/// 再生状態のリセット（外部使用を想定）
	/// </summary>
	public override	void ResetAnimation()
	{
		base.ResetAnimation();
		InitMaterialHolder();
		if ( 0.0f < m_fDelayTime )
		{
			//アニメーションタイマー削除
			m_Timer = null;
		}
		// An offset of 0.2 moves the start 0.2 s into the past, so a 0.5 s delay ends 0.3 s after
		// the reset.
		m_fStartTime = GetEngineTime() - m_fAddElapsedTime;
		if ( 0.0f < m_fDelayTime )
		{
			DisableMaterialHolder();
		}
		else
		{
			// Without a delay the timer starts at once and the curves' values at time zero are
			// applied in the same frame.
			InitAnimationTimer();
			UpdateAnimation( 0.0f );
		}
	}

	/// <summary>
	/// リプレイ準備のリセット
	/// </summary>
	public override void OnResetReplayStage( bool bClearOldParticle )
	{
		base.OnResetReplayStage( bClearOldParticle );
		ResetAnimation();
	}

	/// <summary>
	/// 再生スピードを変更する
	/// </summary>
	/// <param name="fSpeedRate"></param>
	/// <param name="bRuntime"></param>
	public override void OnUpdateEffectSpeed( float fSpeedRate, bool bRuntime )
	{
		// Scales both times by the speed rate; rate 2 turns a 0.6 s duration into 0.3 s and a 0.4
		// s delay into 0.2 s.
		m_fDelayTime	/= fSpeedRate;
		m_fDurationTime	/= fSpeedRate;
	}

	/// <summary>
	/// 生成時に呼ばれるメソッド
	/// </summary>
	void Start()
	{
		// Same start sequence as ResetAnimation, without the base reset or dropping the timer.
		m_fStartTime = GetEngineTime() - m_fAddElapsedTime;
		InitMaterialHolder();
		if ( 0.0f < m_fDelayTime )
		{
			DisableMaterialHolder();
		}
		else
		{
			InitAnimationTimer();
			UpdateAnimation( 0.0f );
		}
	}

	/// <summary>
	/// 毎フレーム呼ばれるメソッド
	/// </summary>
	void LateUpdate()
	{
		// A zero start time is the not-started marker used throughout this class.
		if ( 0 == m_fStartTime )
		{
			return;
		}
		// The delayed path: once the engine time passes start plus delay, the timer starts and the
		// holder hidden in Start/ResetAnimation is shown again.
		if ( !IsStartAnimation() && 0 != m_fDelayTime )
		{
			if ( GetEngineTime() < ( m_fStartTime + m_fDelayTime ) )
			{
				return;
			}
			InitAnimationTimer();
			EnableMaterialHolder();
		}

		// The elapsed time is the timer value plus the offset from AdjustElapsedTime, which is the
		// time passed to every curve.
		float fElapsedTime = m_Timer.GetTime() + m_fAddElapsedTime;
		UpdateAnimation( fElapsedTime );
	}

	/// <summary>
	/// アニメーション更新
	/// </summary>
	private	void	UpdateAnimation( float fElapsedTime )
	{
		Material[] mats = GetRunningMaterialArray();
		// With no materials the component disables itself, so LateUpdate stops calling this
		// method.
		if ( null == mats || 0 == mats.Length )
		{
			enabled = false;
			return;
		}
		foreach ( NcxMaterialCurve curve in m_CurveInfoList )
		{
			if ( !curve.m_bEnabled ) continue;
			if ( curve.m_MaterialIndex >= mats.Length ) continue;

			// The component's duration is passed in, but each curve's own repeat interval takes
			// precedence inside Evaluate.
			Vector4	value = curve.Evaluate( fElapsedTime, m_fDurationTime );
			Material mat = mats[ curve.m_MaterialIndex ];
			switch ( curve.m_ApplyType )
			{
			case NcxMaterialCurve.APPLY_TYPE.FLOAT:
				// Only the x component is used for a float property.
				mat.SetFloat( curve.m_PropertyName, value.x );
				break;
			case NcxMaterialCurve.APPLY_TYPE.COLOR:
				// The Vector4 converts to Color component-wise, with x, y, z, w as r, g, b, a.
				mat.SetColor( curve.m_PropertyName, value );
				break;
			case NcxMaterialCurve.APPLY_TYPE.VECTOR:
				mat.SetVector( curve.m_PropertyName, value );
				break;
			case NcxMaterialCurve.APPLY_TYPE.TEXTURECOORD:
				// x and y give the texture scale, and z and w give the offset of the same texture
				// property.
				mat.SetTextureScale( curve.m_PropertyName, new Vector2( value.x, value.y ) );
				mat.SetTextureOffset( curve.m_PropertyName, new Vector2( value.z, value.w ) );
				break;
			case NcxMaterialCurve.APPLY_TYPE.RENDER_QUEUE:
			{
				// The value is floored, so 3000.7 gives queue 3000, and the queue is only assigned
				// when it differs from the current one.
				int renderQueue = Mathf.FloorToInt( value.x );
				if( renderQueue != mat.renderQueue )
				{
					mat.renderQueue = renderQueue;
				}
				break;
			}
			}
		}

		//アニメーション終了
		if ( 0.0f != m_fDurationTime && fElapsedTime > m_fDurationTime )
		{
			// OnEndAnimation is raised once; later frames past the duration see IsEndAnimation and
			// skip it.
			if ( !IsEndAnimation() )
			{
				OnEndAnimation();
			}
			if ( m_bAutoDestruct )
			{
				//リプレイ状態のときのみオブジェクトキャッシュに戻す
				if ( m_bReplayState )
				{
					// In replay state the object is deactivated rather than destroyed so it can be
					// reused.
					NcEffectBehaviour.SetActiveRecursively( gameObject, false );
				}
				else
				{
					Object.DestroyObject( gameObject );
				}
			}
		}
	}
	
	//==============================================================================
	// 再生スクリプトOn-Offカーブエディタ支援

	/// <summary>
	/// パラメータ調整値をコピー(OnEditor)
	/// </summary>
	/// <param name="target"></param>
	public void		CopyTo( NcxMaterialCurveAnimation target, bool bCurveOnly )
	{
		//各区間補間情報をコピー
		target.m_CurveInfoList	= new List< NcxMaterialCurve >();
		// The target's list is replaced by clones, so neither component shares entries with the
		// other afterwards.
		foreach ( NcxMaterialCurve curve in this.m_CurveInfoList )
		{
			target.m_CurveInfoList.Add( curve.GetClone() );
		}
		// The auto-destruct flag is not copied even when bCurveOnly is false.
		if ( !bCurveOnly )
		{
			target.m_fDelayTime		= this.m_fDelayTime;
			target.m_fDurationTime	= this.m_fDurationTime;
		}
	}

	/// <summary>
	/// パラメータ調整値を追加(OnEditor)
	/// </summary>
	/// <param name="target"></param>
	public void		AppendTo( NcxMaterialCurveAnimation target, bool bCurveOnly )
	{
		//未初期化の場合作成
		if ( null == target.m_CurveInfoList )
		{
			// Unlike CopyTo, existing entries of the target are kept and the clones go after them.
			target.m_CurveInfoList	= new List< NcxMaterialCurve >();
		}
		//各区間補間情報をコピー
		foreach ( NcxMaterialCurve curve in this.m_CurveInfoList )
		{
			target.m_CurveInfoList.Add( curve.GetClone() );
		}
		if ( !bCurveOnly )
		{
			target.m_fDelayTime		= this.m_fDelayTime;
			target.m_fDurationTime	= this.m_fDurationTime;
		}
	}


	/// <summary>
	/// カーブ情報を取得（参照渡し）
	/// </summary>
	/// <param name="nIndex">登録インデックス</param>
	/// <returns></returns>
	public	NcxMaterialCurve	GetCurveInfo( int nIndex )
	{
		// Returns the stored object itself, so edits to it change this component's curve;
		// out-of-range indices give null.
		if ( null == m_CurveInfoList || nIndex < 0 || m_CurveInfoList.Count <= nIndex )
		{
			return	null;
		}
		return	m_CurveInfoList[ nIndex ];
	}

	/// <summary>
	/// カーブ情報を取得（参照渡し）
	/// </summary>
	/// <returns></returns>
	public	NcxMaterialCurve	GetCurveInfo( string propertyName )
	{
		if ( null == m_CurveInfoList )
		{
			return	null;
		}
		// Compared with ordinal string equality; the first entry with a matching name is returned.
		foreach ( NcxMaterialCurve info in m_CurveInfoList )
		{
			if ( info.m_PropertyName == propertyName )
			{
				return	info;
			}
		}
		return	null;
	}

	/// <summary>
	/// カーブ情報を設定
	/// </summary>
	/// <param name="nIndex">登録インデックス</param>
	/// <param name="newInfo">新規設定値</param>
	/// <returns>前回登録値</returns>
	public NcxMaterialCurve	SetCurveInfo( int nIndex, NcxMaterialCurve newInfo )
	{
		if ( null == m_CurveInfoList || nIndex < 0 || m_CurveInfoList.Count <= nIndex )
		{
			return	null;
		}
		// The passed object is stored as is, without cloning, and the replaced entry is returned;
		// out-of-range indices change nothing and return null.
		NcxMaterialCurve	oldInfo = m_CurveInfoList[ nIndex ];
		m_CurveInfoList[ nIndex ] = newInfo;
		return	oldInfo;
	}

	/// <summary>
	/// カーブリーストへ追加
	/// </summary>
	/// <returns>追加インデックス</returns>
	public int		AddCurveInfo()
	{
		// A new entry uses a linear 0→1 curve with the class defaults: FLOAT type, slot 0, empty
		// property name and zero From/To values.
		NcxMaterialCurve	curve = new NcxMaterialCurve();
		curve.m_AniCurve	= AnimationCurve.Linear(0,0, 1,1);

		if ( null == m_CurveInfoList )
		{
			m_CurveInfoList	= new List< NcxMaterialCurve >();
		}
		m_CurveInfoList.Add( curve );
		return	m_CurveInfoList.Count - 1;
	}

	/// <summary>
	/// カーブリーストへ追加
	/// </summary>
	/// <returns>追加インデックス</returns>
	public int		AddCurveInfo( NcxMaterialCurve addCurveInfo )
	{
		// The argument is cloned, so later edits by the caller do not reach the stored entry.
		NcxMaterialCurve curve = addCurveInfo.GetClone();

		if ( null == m_CurveInfoList )
		{
			m_CurveInfoList	= new List< NcxMaterialCurve >();
		}
		m_CurveInfoList.Add( curve );
		return	m_CurveInfoList.Count - 1;
	}

	/// <summary>
	/// カーブリストから削除
	/// </summary>
	/// <param name="nIndex"></param>
	public void		DeleteCurveInfo( int nIndex )
	{
		if ( null == m_CurveInfoList || nIndex < 0 || m_CurveInfoList.Count <= nIndex )
		{
			return;
		}
		// Remove deletes the first element equal to the one at nIndex; the class shown defines no
		// Equals, so that is the first reference to the same object.
		m_CurveInfoList.Remove( m_CurveInfoList[ nIndex ] );
	}

	/// <summary>
	/// カーブリスト初期化
	/// </summary>
	public void		ClearAllCurveInfo()
	{
		if ( null == m_CurveInfoList )
		{
			return;
		}
		// A null list is left null rather than created.
		m_CurveInfoList.Clear();
	}

	/// <summary>
	/// カーブリスト数を取得
	/// </summary>
	/// <returns></returns>
	public int		GetCurveInfoCount()
	{
		// A list that was never created counts as empty.
		if ( null == m_CurveInfoList )
		{
			return	0;
		}
		return	m_CurveInfoList.Count;
	}
}
