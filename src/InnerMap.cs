/*
 * Supplies the minimap's inner image rect, fetched once and cached, and a radius equal to the
 * rect's shorter half-extent.
 */
using UnityEngine;

[RequireComponent(typeof(UnityEngine.UI.Image))]
[AddComponentMenu("MiniMap/Inner map")]
public class InnerMap : MonoBehaviour {

		
		private RectTransform _innerMapRect;
		
		public RectTransform InnerMapRect{
				get{
						if(!_innerMapRect){
								_innerMapRect=GetComponent<RectTransform>();
						}
						return _innerMapRect;
				}
		}
		
		/// <summary>
		/// Reads the bottom-left local corner, which is relative to the pivot; a 200 by 100 rect
		/// with a centred pivot gives (-100, -50) and a radius of 50.
		/// </summary>
		public float getMapRadius ()
		{
				Vector3[] corners=new Vector3[4];
				InnerMapRect.GetLocalCorners(corners);
				float radius;
				if(Mathf.Abs(corners[0].x)<Mathf.Abs(corners[0].y)){
						radius=Mathf.Abs(corners[0].x);
				}else{
						radius=Mathf.Abs(corners[0].y);
				}
				return radius;
		}
		
}
