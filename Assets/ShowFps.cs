using UnityEngine;

public class ShowFps : MonoBehaviour {

    public UILabel labelFps;

    /// <summary>
    /// 最后一次更新帧率的时间
    /// </summary>
    private float lastInterval;
    /// <summary>
    /// 帧数
    /// </summary>
    private float frames = 0f;
    /// <summary>
    /// 刷新帧数的时间间隔
    /// </summary>
    private float updateInterval = 1f;

	// Use this for initialization
	void Start () {
        // Real time ignores Time.timeScale, so slow motion or a pause does not skew the readout.
        lastInterval = Time.realtimeSinceStartup;
        frames = 0f;
	}
	
	// Update is called once per frame
	void Update () {
        // Counts every frame since the last refresh; for example, 60 frames over 1.0 s shows
        // "16.7ms 60.00FPS".
        frames += 1f;

        /*
         * Time.realtimeSinceStartup:真实时间从游戏开始。
         * 注意,这在游戏开始之前和加载场景是已经开始计数的
         */
        float now = Time.realtimeSinceStartup;
        /*
         * 直到更新间隔大于我们要求的间隔值才开始进行计算
         */
        if (now > (lastInterval + updateInterval)) {
            //计算当前每秒的帧数FPS:用帧数除以间隔时间
            float fps = frames / (now - lastInterval);
            //计算当前每帧多少毫秒
            float ms = 1000f / Mathf.Max(fps, 0.00001f);

            //显示
            labelFps.text = ms.ToString("f1") + "ms " + fps.ToString("f2") + "FPS";

            //重置帧数
            frames = 0;
            //重置最后记录的时间
            lastInterval = now;
        }
        
	}
}
