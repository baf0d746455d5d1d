/*
 * Widens letter spacing in a Text mesh by moving each glyph quad right by its index on the line
 * times TextSpace; with bold on, it also adds four offset copies of every glyph. Setting NeedBold
 * or TextSpace marks the graphic dirty so ModifyMesh runs again. ResetWidth narrows the
 * RectTransform by the added spacing, starting from the width stored in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace calrivio
{
	[AddComponentMenu("UI/Effects/TextSpacing")]
	public class TextSpacing : UnityEngine.UI.BaseMeshEffect
	{
		[SerializeField]
		private bool m_needBold;// 是否添加加粗效果(默认为False)
		[SerializeField]
		private int textLength;// 文本长度
		[SerializeField]
		private float NeedReduceWidth;// 需要缩小的宽度
		[SerializeField]
		private float _textSpacing = 1.0f;
		private float width;

		protected TextSpacing ()
		{
		}
		public bool NeedBold {
			get {
				return m_needBold;
			}
			set {
				m_needBold = value;
				graphic.SetAllDirty ();
			}
		}

		public float TextSpace {
			get { return _textSpacing; }
			set {
				_textSpacing = value;
				graphic.SetAllDirty();
			}
		}
		protected override void Start ()
		{
			//重置其原来宽度，文字间隔效果是使文字向后移动了，其间隔越大，字符越向后
			//文字框无法自动识别其是否变宽，会使文字框后面的文字显示不全,因此设置其shaderText的宽度，将其减小让其能够全部显示
			RectTransform rectTransform = gameObject.GetComponent<RectTransform> ();
			// ResetWidth subtracts from this stored value, so it needs Start to have run first;
			// before that it starts from 0.
			width = rectTransform.sizeDelta.x;
		}

		[ExecuteInEditMode]
		public void ResetWidth(){
			Text text = GetComponent<Text> ();
			if (text != null) {
				textLength = text.text.Length;//计算字符串长度
			} 

			// Example: 5 characters at spacing 2 give (5 - 1) * 2 = 8, so a 200-wide box becomes
			// 192. Without a Text component the serialized textLength is used.
			NeedReduceWidth = (textLength -1)*_textSpacing;//根据字符串的长度按照间隔进行截短

			RectTransform rectTransform = gameObject.GetComponent<RectTransform> ();
			if(rectTransform != null) {				
				rectTransform.sizeDelta = new Vector2 (width - NeedReduceWidth,rectTransform.sizeDelta.y);//减短宽度以使得能够完全显示文字框后续文字
			}
		}

		public override void ModifyMesh (VertexHelper vh)
		{
			if (!this.IsActive () || vh.currentVertCount == 0)
				return;
			List<UIVertex> vertexLists = new List<UIVertex> ();
			List<UIVertex> vertextsOld = new List<UIVertex> ();
			List<UIVertex> vertextsNew = new List<UIVertex> ();
			UIVertex uiVertex;
			int totalVertexNum = vh.currentIndexCount;
			//获取当前文本组件上的网格信息
			vh.GetUIVertexStream (vertexLists);

			#region 备份旧网格信息
			vertexLists.ForEach (i => {
				vertextsOld.Add (i);
			});

			vertexLists.ForEach (i => {
				vertextsNew.Add (i);
			});
			#endregion


			// numIndex / 6 is the glyph's place on its line. It is 6 at the second glyph and rises
			// by one per vertex, so stream vertices 6 to 11 move one spacing, 12 to 17 move two,
			// and the first glyph stays put.
			int numIndex = 6;
			int tempIndex = 0;
			totalVertexNum = vertextsNew.Count;

			//遍历每一个字符（一个字符由6个顶点构成网格）进行拆分后的文字间隔图像创建
			for (int i = 6; i < totalVertexNum; i++) {
				uiVertex = vertextsNew [i];//每个字符的网格信息

				tempIndex = i / 6 - 1;//每个单位存储6个顶点，这里顶点置为左下的位置

				//计算除左下字符外其余字符的偏移量,根据偏移量设置每个网格UV的坐标
				if (vertextsOld [i].position.x < vertextsOld [tempIndex * 6].position.x) {
					numIndex = 5;	//换行后UV坐标index初始化为5
				} else {
					uiVertex.position = uiVertex.position + new Vector3 (_textSpacing * (numIndex / 6), 0, 0);
				}

				vertextsNew [i] = uiVertex;	//记录修改后的UV坐标

				// The stream repeats quad vertices 0, 1, 2, 2, 3, 0, so slots 0 to 2 map to quad
				// vertices 0 to 2 and slot 4 maps to quad vertex 3.
				if (i % 6 <= 2) {	//右上角（矩形）的顶点UV更改
					vh.SetUIVertex (uiVertex, i / 6 * 4 + i % 6);
				}
				if (i % 6 == 4) {	//处理左下角（矩形）的顶点UV更改	
					vh.SetUIVertex (uiVertex, i / 6 * 4 + i % 6 - 1);
				}
				numIndex++;	
			}

			// Example: two glyphs give 12 stream vertices plus 2 * 4 * 6 = 48 bold vertices, 60 in
			// all.
			if (m_needBold) {
				//存储原始网格顶点坐标
				int vertCount = totalVertexNum / 6;
				float tempX = 0, tempY = 0;
				float topx = 0, topy = 0, botx = 0, boty = 0;
				for (int i = 0; i < vertCount; i++) {
					// Each copy is the box spanning the x of stream vertices 0 and 2 and the y of
					// vertices 0 and 4, taken from the spaced positions, while colors and UVs come
					// from the unspaced list.
					topx = vertextsNew [i * 6 + 2].position.x;
					botx = vertextsNew [i * 6 + 0].position.x;
					boty = vertextsNew [i * 6 + 0].position.y;
					topy = vertextsNew [i * 6 + 4].position.y;
					for (int j = 0; j < 4; ++j) {
						tempX = mBoldOffset [j * 2];
						tempY = mBoldOffset [j * 2 + 1];
						//建立4个补充网格，对文字进行加粗
						UIVertex vertex1 = new UIVertex ();
						vertex1.position = new Vector3 (botx + tempX, boty + tempY);
						vertex1.color = vertexLists [i * 6 + 0].color;
						vertex1.uv0 = vertexLists [i * 6 + 0].uv0;
						vertex1.uv1 = vertexLists [i * 6 + 0].uv1;
						vertextsNew.Add (vertex1);

						UIVertex vertex2 = new UIVertex ();
						vertex2.position = new Vector3 (topx + tempX, boty + tempY);
						vertex2.color = vertexLists [i * 6 + 1].color;
						vertex2.uv0 = vertexLists [i * 6 + 1].uv0;
						vertex2.uv1 = vertexLists [i * 6 + 1].uv1;
						vertextsNew.Add (vertex2);

						UIVertex vertex3 = new UIVertex ();
						vertex3.position = new Vector3 (topx + tempX, topy + tempY);
						vertex3.color = vertexLists [i * 6 + 2].color;
						vertex3.uv0 = vertexLists [i * 6 + 2].uv0;
						vertex3.uv1 = vertexLists [i * 6 + 2].uv1;
						vertextsNew.Add (vertex3);

						UIVertex vertex4 = new UIVertex ();
						vertex4.position = new Vector3 (topx + tempX, topy + tempY);
						vertex4.color = vertexLists [i * 6 + 3].color;
						vertex4.uv0 = vertexLists [i * 6 + 3].uv0;
						vertex4.uv1 = vertexLists [i * 6 + 2].uv1;
						vertextsNew.Add (vertex4);

						UIVertex vertex5 = new UIVertex ();
						vertex5.position = new Vector3 (botx + tempX, topy + tempY);
						vertex5.color = vertexLists [i * 6 + 4].color;
						vertex5.uv0 = vertexLists [i * 6 + 4].uv0;
						vertex5.uv1 = vertexLists [i * 6 + 4].uv1;
						vertextsNew.Add (vertex5);

						UIVertex vertex6 = new UIVertex ();
						vertex6.position = new Vector3 (botx + tempX, boty + tempY);
						vertex6.color = vertexLists [i * 6 + 5].color;
						vertex6.uv0 = vertexLists [i * 6 + 5].uv0;
						vertex6.uv1 = vertexLists [i * 6 + 5].uv1;
						vertextsNew.Add (vertex6);
					}
				}
			}

			vh.Clear ();

			vh.AddUIVertexTriangleStream (vertextsNew);

			vertexLists.Clear ();
			vertextsNew.Clear ();
			vertextsOld.Clear ();
		}

		/// <summary>
		/// Four (x, y) pairs: a quarter unit left, right, down and up.
		/// </summary>
		static float[] mBoldOffset = new float[] { -0.25f, 0, 0.25f, 0, 0, -0.25f, 0, 0.25f };
	}
}
