using UnityEngine;

public class UvAnimation : MonoBehaviour {
	/// <summary>
	/// 적용 방식 선택.
	/// </summary>
	public TextureAnimationType Type;
	
	/// <summary>
	/// 이미지 세부 항목별로 유동적으로 변화하는 값.
	/// </summary>
	public float Duration =0.5f;
	
	/// <summary>
	/// 한 장의 이미지에 여러 이미지가 나열되어 있을 경우, 그 가로와 세로 줄 수.
	/// </summary>
	public int XCount,YCount;
	
	/// <summary>
	/// 레이블 내의 이미지 Uv 스피드.
	/// </summary>
	public float XSpeed,YSpeed;


	private int index; //현재 적용되고 있는 스트라이프.
	private Vector2[] uvPos; //애니메이션 적용을 위한, 각 UV 시작 포인트.
	private float xSize,ySize;//각 이미지 가로 세로 분량에 대한 비율.
	//적용을 받을 때 실제 길이마다 적용 받지 않고 비율을 적용
	private float timeDuration;
	private Vector2 offset; //눈에 보이지 않는 롤링에 필요한 수치.
	private  Material material;
		void Start () {
		material = this.renderer.material;
		
			// XCount and YCount must be at least 1; cells are numbered left to right, top row
			// first.
			if (Type == TextureAnimationType.FrameAnimation) {
				xSize = 1.0f / (XCount * 1.0f);
				ySize = 1.0f / (YCount * 1.0f);
				Debug.Log(xSize + "," + ySize);
				uvPos = new Vector2[YCount * XCount];
			for (int i = 0; i < uvPos.Length; i++) {
					int x = i % XCount;
					int y = i / XCount;
					float xPos = (x * 1.0f) / (XCount * 1.0f);
					float yPos = (y * 1.0f) / (YCount * 1.0f);
					// UV y starts at the bottom, so rows are flipped: with 4x2 cells, ySize is
					// 0.5, cell 0 starts at (0, 0.5) and cell 5 at (0.25, 0).
					uvPos[i] = new Vector2(xPos, 1.0f - yPos - ySize);
				}

			material.SetTextureScale("_MainTex", new Vector2(xSize, ySize));
			material.SetTextureOffset("_MainTex",uvPos[index]);
			
				
			}
			else {
				offset = new Vector2(0, 0);
			}
		}
		void Update () {
		timeDuration += Time.deltaTime;
			// Duration is seconds per step, either one cell advance or one added XSpeed/YSpeed.
			if (timeDuration >= Duration) {
				timeDuration = 0;
				if (Type == TextureAnimationType.FrameAnimation) {
					index++;
					if (index >= uvPos.Length) {
						index = 0;
					}
				material.mainTextureOffset = uvPos[index];
				}
				else {
				offset.x += XSpeed;
				offset.y += YSpeed;
				if (XSpeed >= 0) {
					// Shifting by a whole 100 leaves a repeating texture looking the same and
					// keeps the offset small.
					if (offset.x > 100.0f) {
						offset.x = offset.x - 100.0f;
					}
				}
				else {
					
					if (offset.x < -100.0f) {
						offset.x = offset.x + 100.0f;
					}
				}
				if (YSpeed >= 0) {
					
					if (offset.y > 100.0f) {
						offset.y = offset.y - 100.0f;
					}
				}
				else {
					
					if (offset.y < -100.0f) {
						offset.y = offset.y + 100.0f;
					}
				}
				material.mainTextureOffset = offset;
			}
		}
	}
	[System.FlagsAttribute]
	public enum TextureAnimationType {
		/// <summary>
		/// Use Image Like Movie Frame Animation.
		/// </summary>
		FrameAnimation =0,
		
		/// <summary>
		/// Rolling Image Mapping Image.
		/// </summary>
		SmoothMove=1
	}
}
