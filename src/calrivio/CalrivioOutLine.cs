/*
 * Draws an outline by stamping the graphic's mesh eight times in effectColor, at the four diagonal
 * and four axis offsets of effectDistance, then draws the original glyphs on top.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace calrivio
{
	[AddComponentMenu("UI/Effects/CalrivioOutLine",15)]
	public class CalrivioOutLine : UnityEngine.UI.Shadow
	{
		protected  CalrivioOutLine ()
		{
		}
		public override void ModifyMesh (VertexHelper vh)
		{
			if (!this.IsActive())
				return;
			
			var output = new List<UIVertex>();
			vh.GetUIVertexStream(output);

			var neededCpacity = output.Count * 5;
			if (output.Capacity < neededCpacity)
				output.Capacity = neededCpacity;
			// Shadow's ApplyShadowZeroAlloc turns the range [start, end) into offset shadow
			// vertices and appends untouched copies after it. Each next pass therefore works on
			// the block the previous pass appended. For a 6-vertex quad the list grows 6, 12, 18
			// up to 54: eight shadow blocks, with the original last so it draws over them.
			int start = 0;
			int end = output.Count;
			ApplyShadowZeroAlloc( output, effectColor, start, output.Count, effectDistance.x, effectDistance.y);
			start = end;
			end = output.Count;
			ApplyShadowZeroAlloc( output, effectColor, start, output.Count, effectDistance.x, -effectDistance.y);

			start = end;
			end = output.Count;
			ApplyShadowZeroAlloc( output, effectColor, start, output.Count, -effectDistance.x, effectDistance.y);

			start = end;
			end = output.Count;
			ApplyShadowZeroAlloc( output, effectColor, start, output.Count, -effectDistance.x, -effectDistance.y);

			start = end;
			end = output.Count;
			ApplyShadowZeroAlloc( output, effectColor, start, output.Count, -effectDistance.x, 0);

			start = end;
			end = output.Count;
			ApplyShadowZeroAlloc( output, effectColor, start, output.Count, effectDistance.x, 0);

			start = end;
			end = output.Count;
			ApplyShadowZeroAlloc( output, effectColor, start, output.Count, 0, effectDistance.y);

			start = end;
			end = output.Count;
			ApplyShadowZeroAlloc( output, effectColor, start, output.Count, 0, -effectDistance.y);

			vh.Clear ();
			vh.AddUIVertexTriangleStream(output);
            output.Clear();
		}
    }
}
