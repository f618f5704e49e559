/*
 * Cycles the renderer's material texture through Frames and loops back to the first. Start shows
 * frame zero, and Update runs OneshotUpdate WarSpeed times per frame, so a higher WarSpeed plays
 * the frames faster.
 */
using UnityEngine;

public class SimpleSkillEffect : MonoBehaviour
{
		public Texture2D[] Frames;
		public float frameDuration = 0.3f; 
		private float dTime;
		private Material Material;
		private Vector3 position;
		private int index;
		public float WarSpeed = 1;
		// Use this for initialization
		void Start ()
		{
				Material = this.renderer.material;
				Material.mainTexture = Frames [index];
				this.renderer.material = Material;
		}
	
		// Update is called once per frame
		public void Update ()
		{
		
				// Runs ceil(WarSpeed) times: with WarSpeed 1.5, i takes 0 and 1, so deltaTime is
				// added twice.
				for (int i = 0; i<WarSpeed; i++) {
						OneshotUpdate ();
						
				}
		}

		public void OneshotUpdate ()
		{
				dTime += Time.deltaTime;
				// dTime is reset to zero rather than reduced, so overshoot is dropped and each
				// call advances at most one frame.
				if (dTime > frameDuration) {
						if (index < Frames.Length - 1) {
								index++;
								Material.mainTexture = Frames [index];
								this.renderer.material = Material;
								dTime = 0.0f;
						} else {
								index = 0;
								Material.mainTexture = Frames [index];
								this.renderer.material = Material;
								dTime = 0.0f;
						}
			
				}
		}
	
}
