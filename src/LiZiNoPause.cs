/*
 * Sets up a particle effect that keeps moving while the game is paused. Start reads lifetime and
 * emission settings from PlayerControl.Current and tints the material with a random colour from a
 * palette picked by ColorType. It also sets velocity and size ranges from isFruit and DirForce.
 * Update then steps the legacy emitter and any ParticleSystem by real time rather than scaled
 * time.
 */
using Assets.Scripts.Helpers;
using Assets.Scripts.Pause;
using UnityEngine;
using System.Collections.Generic;


public class LiZiNoPause : MonoBehaviour {
    List<Color> ColorList = new List<Color>();
    private ParticleEmitter particleEmitter;
    private ParticleRenderer particleRenderer;
	private ParticleSystem particleSystem;
	//添加动画控制器
	private ParticleAnimator particleAnimator;

    /** 方向速度 */
	public Vector3 DirForce = Vector3.zero;

    public bool isFruit;
	/// <summary>
	/// 烟雾颜色类型索引
	/// </summary>
    public int ColorType;

    private void Start() {
		// ParticleEmitter and ParticleAnimator are used below without a null check, so both must
		// be on this GameObject; the renderer and ParticleSystem may be absent.
		particleAnimator = this.GetComponent<ParticleAnimator>();
        particleEmitter = GetComponent<ParticleEmitter>();
        particleSystem = GetComponent<ParticleSystem>();
		particleRenderer = GetComponent<ParticleRenderer>();
        particleEmitter.minSize = 2f;
        particleEmitter.maxSize = 4f;
        particleEmitter.minEnergy = PlayerControl.Current.PS_MinLiveTime;
        particleEmitter.maxEnergy = PlayerControl.Current.PS_MaxLiveTime;
        particleAnimator.sizeGrow = RandomHelper.GetFloat(-0.5f, -0.3f);

        // Each listed ColorType adds its own colours, while unlisted values such as 0 or 2 add
        // none. For example, ColorType 4 gives red, (255, 239, 0)/255 and the white added below.
        if (ColorType == 1) {
			ColorList.Add(new Color(252f/255f,237f/255f,0f));
			ColorList.Add(new Color(1f,0f,0f));				
        }else if (ColorType == 3) {
			ColorList.Add(Color.yellow);
			ColorList.Add(new Color(249.0f/255.0f, 6.0f/255.0f, 6.0f/255.0f));
			ColorList.Add(Color.green);			
		}else if (ColorType == 4) {
			ColorList.Add(new Color(1f, 0f, 0f));
            ColorList.Add(new Color(1f, 239 / 255f, 0f));
        }else if (ColorType == 5) {
			ColorList.Add(new Color(209f/255.0f,14f/255.0f,250f/255.0f));	
        }else if (ColorType == 6) {
			ColorList.Add(new Color(220f/255f,213f/255.0f,1f));	
        }else if (ColorType == 7) {
			ColorList.Add(new Color(250f/255.0f,191f/255.0f,223f/255.0f));	
			ColorList.Add(new Color(252f/255.0f,237f/255.0f,	0f));	
			ColorList.Add(new Color(248f/255.0f,74f/255.0f,209f/255.0f));
        }else if (ColorType == 8) {
			ColorList.Add(new Color(209f/255.0f,14f/255.0f,250f/255.0f));	
			ColorList.Add(new Color(1f/255.0f,	0f,	211f/255.0f));
        }else if (ColorType == 9) {
			ColorList.Add(new Color(106f/255.0f,0f,1f));	
        }else if (ColorType == 10) {
			ColorList.Add(new Color(252f/255.0f,237f/255.0f,0f));				
        }else if (ColorType == 11) {
			ColorList.Add(new Color(1f,0f,	4f/255f));	
			ColorList.Add(new Color(1f,239f/255.0f,0f));
        }else if (ColorType == 12) {
			ColorList.Add(new Color(1f,0f,	4f/255f));	
			ColorList.Add(new Color(24f/255.0f,212f/255.0f,6f/255.0f));
		}else if (ColorType == 13) {
			ColorList.Add(new Color(252f/255.0f,237f/255.0f,0f));				
		}else if (ColorType == 14) {
			ColorList.Add(new Color(252f/255.0f,0f,4f/255.0f));	
			ColorList.Add(new Color(24f/255.0f,212f/255.0f,0f));
		}

        // White is always appended, so the list is never empty and an unlisted ColorType gives
        // plain white.
        ColorList.Add(Color.white);

        if (particleRenderer != null) {
			// Renderer.materials returns this renderer's own material instances, so the tint
			// affects only this effect.
			particleRenderer.materials[0].color = ColorList[RandomHelper.GetInt(0, ColorList.Count)];
        }
        
		// fruit
        particleEmitter.rndVelocity = new Vector3(RandomHelper.GetFloat(20f, 25f), RandomHelper.GetFloat(20f,25f), RandomHelper.GetFloat(20f,20f));
        // Non-fruit effects shrink at a fixed -0.2 instead of a random -0.5 to -0.3. They use 15
        // to 20 on each velocity axis and sizes from 1 to 4, and take their emission range from
        // PlayerControl.
        if (!isFruit) {
            particleAnimator.sizeGrow = -0.2f;

            particleEmitter.rndVelocity = new Vector3(RandomHelper.GetFloat(15f, 20f), RandomHelper.GetFloat(15f, 20f),RandomHelper.GetFloat(15f,20f));
            particleEmitter.minEnergy = PlayerControl.Current.PS_MinLiveTime;
            particleEmitter.maxEnergy = PlayerControl.Current.PS_MaxLiveTime;
	        particleEmitter.minSize = 1f;
	        particleEmitter.maxSize = 4f;
	        particleEmitter.minEmission = PlayerControl.Current.PS_MinEmission;
	        particleEmitter.maxEmission = PlayerControl.Current.PS_MaxEmission;
		}


		// The comparison is exact, so any non-zero component applies: DirForce (1, 0, 0) gives a
		// world velocity of (10, 0, 0).
		if(!DirForce.Equals(Vector3.zero)){
			particleEmitter.worldVelocity = DirForce * 10f;
		}
	}		
	


	private void Update() {
		if (particleEmitter != null) {
			// PauseRealTime.deltaTime comes from realtimeSinceStartup, so the effect keeps
			// advancing when Time.timeScale is 0. The first read also creates the PauseRealTime
			// object.
			particleEmitter.Simulate (PauseRealTime.deltaTime);	
		}		
		if (particleSystem != null) {
			// true also simulates child systems, and false continues from the current state
			// instead of restarting.
			particleSystem.Simulate (PauseRealTime.deltaTime, true, false);	
		}
	}
}
