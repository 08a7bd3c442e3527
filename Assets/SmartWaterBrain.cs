/*
 * Keeps one water plane's material in step with the scene. It loads a fixed table of surface and
 * underwater materials from Resources, picks one by watertype and the shared underwater flag, and
 * each frame feeds it inspector values, animated texture frames, and camera and sun data as shader
 * properties. Start finds the main camera and a light by name, tags the object, then calls
 * InitShaders, which fills the tables and calls PrivateInit to choose the current material and
 * shader. LateUpdate repeats that choice every frame and reloads the tables if the chosen slot is
 * missing. It then sets a shared block of properties, followed by either underwater overrides or a
 * per-type switch, and hands the material to the Renderer. Static fields publish this frame's
 * camera, colour, caustic frame and heights to other code.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[ExecuteInEditMode()]
public class SmartWaterBrain : MonoBehaviour {
	/// <summary>
	/// Index into the loaded material tables: 0–16 for surface water, but only 0–14 have an
	/// underwater material. Types 2 and 7 skip parts of the shared property block in LateUpdate.
	/// Each of 0–14 has its own switch case, while 15 and 16 get only the shared block.
	/// </summary>
	public int watertype=1;

	[System.NonSerialized]
	public static bool statusunderwater;
	/// <summary>
	/// Looked up by the object name "Terrain" in Start; it stays null if no such object exists.
	/// </summary>
	public GameObject mainTerrain;
	//Depth map
public Texture2D currentdepthmap ;
public int colorspace;
public int antialias ;
public Shader currentshader ;
public Shader currentshadernonstatic ;
public Material currentmaterial ;
public Material currentundermaterial ;
public Material[] storedmaterialwater ;
public Material[] storedmaterialunder ;
[SerializeField]
private Material excurrentmaterial ;
public bool autosetup = false;
public int depthmapmaxy =0;
public float shininess =0;
public float depthadjust =0;
public float flow =0;
public float distance =0;
public float mix1 =0;
public float mix2 =0;
public float mix3 =0;
public float mix4 =0;
public bool fixedypos =false;
public int foamonoff=0;
public int wavesonoff=0;
public float wavesamplitude =0;
public float wavesintensity =0;
public float wavesfrequency =0f;
public float wavesstepness =0;
public float wavesspeed =0;
public int debugonoff=0;
/// <summary>
/// When true, PrivateInit uses currentundermaterial and excurrentmaterial instead of the table
/// slots, and InitShaders leaves storedmaterialunder empty, which PrivateInit then never reads.
/// </summary>
public bool materialindependant=false;
public int depthmapreso=1024;
public float adjustborders =1;
public int delayx =10;
public int delayxtemp ;
public float gamma =2.2f;
//step used for time adjustment
	[System.NonSerialized]
public static float stepjump = 10f;
	//Textures
public Texture2D SmartWaterImage ;
public Texture2D DepthMap ;
/// <summary>
/// Frames cycled at framesPerSecond for the caustics texture. It must be non-empty because
/// LateUpdate takes the frame index modulo its length, and entries that are not Texture2D become
/// null through the as cast.
/// </summary>
public Texture[] caustics ;
/// <summary>
/// Needs at least two entries. The frame index is taken modulo Length-1, so the next frame,
/// index1+1, always lies inside the array and can be blended with the current one.
/// </summary>
public Texture[] mainwater ;
	//Number of frames to show per second for animated textures
public int framesPerSecond = 10;
/// <summary>
/// Main camera found in Start. Its position is sent as _CameraPosition each frame, and it is copied
/// to mycamstatic.
/// </summary>
public Camera mycam;
/// <summary>
/// Static copy of mycam, refreshed on each LateUpdate, so with several planes the last one to
/// update sets it.
/// </summary>
[System.NonSerialized]
public static Camera mycamstatic;
public Light mysun;
public Camera cam;
public Light sun ;
/// <summary>
/// Local height of this plane, recorded once in Start. It is static, so with several planes the
/// last one to start wins.
/// </summary>
[System.NonSerialized]
public static float myposy;
public float groundpower=0;
public float waterthickness =1 ;
public float movex =0;
public float movey =0;
public float depthfactor =0;
/// <summary>
/// Running scroll offsets. Each LateUpdate adds movex/10000 and movey/10000, so the speed depends
/// on the frame rate: movex 5 at 60 frames per second adds 0.0005 per frame, or 0.03 per second.
/// </summary>
private float movexi ;
	private float moveyi ;
	//fresnelTexture
public Texture2D fresnelTexture;
public Texture2D foamTexture;
public Texture2D reflectionTexture;
[System.NonSerialized]
public static RenderTexture reflectionTexturePRO;
public Texture2D bumpTexture;
public Texture2D maintexTexture;
public Texture2D maintexTexture1 ;
/// <summary>
/// Static handle on the caustic frame chosen this frame.
/// </summary>
[System.NonSerialized]
public static Texture2D causticsTexture ;
	//Colors
public Color causticsColor;
public Color specularColor;
public Color mainColor;
/// <summary>
/// Static copy of mainColor, refreshed on each LateUpdate.
/// </summary>
[System.NonSerialized]
public static Color staticmainColor;
public Color underColor;
public float transparency=0;
public Color sunColor;
public float refractionpower =0;
public float specular =0;
public float sunpower =0;
public float sunhalo =0;
public float sunspread =0;
public float causticpower =0;
public float reflectionpower =0.5f;
public float causticsize =0.5f;
public float foamsize =0.5f;
public float reflectionsize =0.5f;
/// <summary>
/// A value of 0 is replaced by 1000 in LateUpdate before it reaches _TextureSize.
/// </summary>
public float texturesize =1;
public float disturbance =1;
public float strenght =0;
public float foamstrenght =0;
public float turbulance =0;
public float coastalfade =0;
public float borderwave =0;
public float depthtransparency=0;
public float distancefogadjust=0.1f;
private Shader shader ;
		//Save skybox and fog
private Color savefogcolor ;
	private float savefogdensity ;
	private float savefogstart ;
	private float savefogend ;
	private Material saveskybox ;
	private bool status = true;
	private float gali =1;
	private Vector3 savescale ;
	public int index;
	public int index1;
	public float indexf1;
	/// <summary>
	/// Static. While fixedypos is set, LateUpdate adds sin(time/4) to it every frame, so its value
	/// depends on how many frames have run.
	/// </summary>
	[System.NonSerialized]
public static float posy;
	public int bounce;
public int sw=0;
	private string webtext="0.0";
	/// <summary>
	/// Fifteen underwater paths, all the same, loaded into slots 0–14 of storedmaterialunder.
	/// </summary>
	private string[] pathsu= new string[] {"Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2","Materials Private/Under/SmartwaterUnderGL2"};
	/// <summary>
	/// Seventeen surface paths indexed directly by watertype. The last four name the same path, so
	/// types 13–16 load the same asset.
	/// </summary>
	private string[] pathmaterial=new string[] {"Materials Private/Mobile/SmartWaterPlaneMobile01","Materials Private/Mobile/SmartWaterPlaneMobile02","Materials Private/Mobile/SmartWaterGL11-1Pass","Materials Private/Mobile/SmartWaterPlaneMobile03","Materials Private/Basic/SmartWaterPlaneBasic3g","Materials Private/Basic/SmartWaterPlaneBasic4g","Materials Private/Cartoon/SmartWaterCartoon1","Materials Private/Pro/SmartWaterPlanePro1","Materials Private/Pro/SmartWaterPlanePro2","Materials Private/Pro/SmartWaterPlanePro3","Materials Private/Pro/SmartWaterPlanePro4","Materials Private/Pro/SmartWaterPlanePro5","Materials Private/Pro/SmartWaterPlanePro6","Materials Private/Pro/SmartWaterPlanePro7","Materials Private/Pro/SmartWaterPlanePro7","Materials Private/Pro/SmartWaterPlanePro7","Materials Private/Pro/SmartWaterPlanePro7"};
	/// <summary>
	/// Serialized latch: LateUpdate copies currentmaterial into excurrentmaterial only while this
	/// is 0, then sets it to 1 for good.
	/// </summary>
	public int calledfirsttime=0;

//Initiali
public void Awake () {
	CheckVersion ();
}//FunctionEnds

//Variable Initiali
public IEnumerator  Start () {
	// Coroutine that runs straight through to its first yield. A missing main camera, or a missing
	// object named "light Real Time", throws on the GetComponent calls. The material setup runs
	// only after the coroutine resumes; until then, LateUpdate's own slot check loads the tables.
	mainTerrain = GameObject.Find("Terrain");
	//Search for the main camera
	mycam =  (Camera)Camera.main.gameObject.GetComponent(typeof(Camera));
	//Search for the sun light
	mysun = (Light)GameObject.Find("light Real Time").GetComponent(typeof(Light));
	//For multiple planes feature
	cam = mycam;
    sun = mysun;
    //Define myposy
    myposy=this.transform.localPosition.y;
	// Unity raises an error if this tag is not defined in the project's tag list.
	this.gameObject.tag="SmartWater";
	yield return new System.Action(CheckVersion);
	//For mobile only
	if (autosetup==true) {
		//Automatic settings during first iteration for mobile devices
		// When autosetup is on, Android is forced to type 0 before the materials are chosen.
		if (Application.platform == RuntimePlatform.Android) watertype=0;
	}
	//Call init shaders function
	InitShaders ();
	yield return null;
	yield break;
}//FunctionEnds

public void  CheckVersion () {
}//FunctionEnds

//Find the currentshader and currentmaterial
public void  InitShaders () {
	// Both arrays are one slot longer than the path list, and the loops load every path. Slots
	// past the paths stay null (the under paths end at type 14). watertype must therefore point at
	// a loaded slot, otherwise the shader lookups in PrivateInit find nothing.
	storedmaterialwater= new  UnityEngine.Material[pathmaterial.Length+1];
	storedmaterialunder= new  UnityEngine.Material[pathmaterial.Length+1];
	var i =0;
	for (i = 0; (i <= (pathmaterial.Length - 1)); i++) {
		// Resources.Load searches under Resources folders; a missing path, or an asset that is not
		// a Material, leaves null in the slot.
		storedmaterialwater[i]=Resources.Load(pathmaterial[i],(typeof(Material)))as Material;
	}
	if ( materialindependant==false ) {
		for (i = 0; (i <= (pathsu.Length - 1)); i++) {
			storedmaterialunder[i]=Resources.Load(pathsu[i],(typeof(Material)))as Material;
		}
	}//NullCheckEnds
	//Call the initialization function
	PrivateInit();
}//FunctionEnds

//Private initialization method that is only called locally. This method has become necessary since the new unity3.5 inspector release.
public void  PrivateInit () {
	//Set the underwater or water shader and the main material property
	if (statusunderwater)
		if ( materialindependant==true ){
			// Underwater with independent materials: currentundermaterial is used as assigned and
			// must be non-null, or reading its shader throws.
			currentmaterial=currentundermaterial;
			currentshader=currentmaterial.shader;
		}
		else {
			// Underwater and table-driven: watertype must be 0–14 here, since slots 15–17 hold
			// null and larger values fall outside the array.
			currentmaterial=storedmaterialunder[watertype];
			currentshader=currentmaterial.shader;
		}
	else
		if ( materialindependant==true ) {
			// Surface with independent materials: the first table pick is kept in
			// excurrentmaterial, so later changes to watertype have no effect while that field is
			// set.
			if (excurrentmaterial==null)
				excurrentmaterial=storedmaterialwater[watertype];
			currentmaterial=excurrentmaterial;
			currentshader=currentmaterial.shader;
		}
		else {
			// Surface and table-driven: also records the matching underwater slot in
			// currentundermaterial.
			currentmaterial=storedmaterialwater[watertype];
			currentundermaterial=storedmaterialunder[watertype];
			currentshader=storedmaterialwater[watertype].shader;
		}
}//FunctionEnds

//Variable Initiali: Shader Setup Limnitless
public void  LateUpdate () {
//Non static version of the material setup when in play mode
	 mycamstatic=mycam;
	//fix for some values must to be larger then 0
	if (texturesize==0) texturesize = 1000 ;
	//assigned static color for calulations
	staticmainColor=mainColor;
	//For editor call in order to prevent material overriding
	if ( calledfirsttime == 0 ) {
		// On the very first call, currentmaterial is whatever was serialized or chosen by an
		// earlier PrivateInit, and that is what gets latched here before PrivateInit runs again
		// below.
		excurrentmaterial = currentmaterial ;
		calledfirsttime = 1 ;
	}//NullCheckEnds
	currentshadernonstatic=currentshader;
	//Static water animation
	movexi = movexi+(movex/10000);
	moveyi = moveyi+(movey/10000);
	// Caustic frame index: with framesPerSecond 10, 32 caustic frames and Time.time 4.25, 42.5 %
	// 32 gives 10.5, so frame 10 is shown.
	index = (int)((Time.time*framesPerSecond)%caustics.Length);
	causticsTexture=caustics[index] as Texture2D;
	// The main texture advances once every 20 caustic frames. framesPerSecond 10 at Time.time 4.25
	// gives 42.5/20 = 2.125; with five textures, 2.125 % 4 truncates to index1 = 2.
	index1=(int)(((Time.time*framesPerSecond)/20)%((mainwater.Length-1)));
	maintexTexture=mainwater[index1] as Texture2D;
	//Static animation for caustics
	index = (int)((Time.time*framesPerSecond)%caustics.Length);
	causticsTexture=caustics[index] as Texture2D;
	//Static animation for the water animation
	index1=(int)(((Time.time*framesPerSecond)/20)%((mainwater.Length-1)));
	maintexTexture=mainwater[index1] as Texture2D;
	//Static animation for a Mix property (MixTextureChange Deprecated, use mix instead,must not use both)
	indexf1=(((Time.time*framesPerSecond)/20)%1);
	maintexTexture1=mainwater[index1+1] as Texture2D;
	
	if ( fixedypos == true ) {
		// posy is static and shared, so each instance with fixedypos set adds its own term every
		// frame.
		posy += Mathf.Sin (((Time.time/4)));
		//Adjustments to the mesh size using code, keep this close to zero, but not zero for the rotation and tilt itself
		float tiltz = Mathf.Sin (Time.time)*0.0005F;
		Quaternion rotation = transform.rotation;
		rotation.z = tiltz;
		transform.rotation = rotation;
		float tiltx = Mathf.Cos(Time.time)*0.0005f;
		rotation = transform.rotation;
		rotation.x = tiltx;
		transform.rotation = rotation;
	}//NullCheckEnds
	//Set the water type render failback
	if ( storedmaterialwater.Length <= watertype || storedmaterialwater[watertype] == null ) {
		InitShaders ();
	}//NullCheckEnds
	// Runs every frame, so changes to watertype or statusunderwater take effect on the next
	// LateUpdate. In table mode it also replaces anything assigned to currentmaterial by hand.
	PrivateInit();
	// Type 2 gets none of the shared block and is set only in its own case, which uses other
	// property names. Type 7 skips the main texture, mix and reflection properties, and
	// _ReflectionTex is only sent for types below 9.
	if (watertype!=2) {
//Send texture information
if (watertype!=7) {
			currentmaterial.SetFloat("_Mix",indexf1);
			currentmaterial.SetTexture("_MainTex",maintexTexture);
			currentmaterial.SetTexture("_MainTex1",maintexTexture1);
			//Fix for #7 to #14 thus starts with zero
			if (watertype<9) currentmaterial.SetTexture("_ReflectionTex",reflectionTexture);
		}//disable for undderwater usage
		// These calls change the material object itself, which in table mode is the asset loaded
		// from Resources, so every renderer using that material sees the values.
		currentmaterial.SetTexture("_Caustics",causticsTexture);
		currentmaterial.SetTexture("_Bump",bumpTexture);
		currentmaterial.SetTexture("_Fresnel",fresnelTexture);
		//Adjust color to the sun , also the color can be editableSet colors
		currentmaterial.SetColor("_WaterColor",mainColor);
		// The caustic colour is tinted by the sun's colour and the sun colour is boosted fivefold,
		// so changes to the light carry into the water each frame.
		currentmaterial.SetColor("_CausticsColor",causticsColor*mysun.color);
		currentmaterial.SetColor("_SunColor",mysun.color*5);
		//Use sharper edges for caustics
		currentmaterial.SetFloat("_SunSpread",(1-sunspread));
		currentmaterial.SetFloat("_Transparency",transparency);
		currentmaterial.SetFloat("_Specular",specular);
		currentmaterial.SetFloat("_MovX",movexi);
		currentmaterial.SetFloat("_MovY",moveyi);
		// Inverted against 2: sunhalo 0.5 gives 1.5.
		currentmaterial.SetFloat("_SunHalo",(2-sunhalo));
		currentmaterial.SetFloat("_CausticSize",causticsize);
		currentmaterial.SetFloat("_FoamSize",foamsize);
		// Scaled by 100, so the default 0.5 becomes 50.
		currentmaterial.SetFloat("_ReflectionSize",(reflectionsize*100));
		//Custom texture scales
		currentmaterial.SetFloat("_TextureSize",texturesize);
		currentmaterial.SetFloat("_RefractionPower",refractionpower);
		currentmaterial.SetFloat("_ReflectionPower",reflectionpower);
		currentmaterial.SetVector("_SunPosition",mysun.transform.position);
		currentmaterial.SetFloat("_SunPower",sunpower);
		currentmaterial.SetFloat("_Shininess",shininess);
		// Doubled; no switch case sets it again.
		currentmaterial.SetFloat("_CausticPower",causticpower*2);
		//Floats used to create a circular movement
		currentmaterial.SetFloat("_BendA",Mathf.Cos(Time.time*framesPerSecond/1000*0.5f)-0.5f+movexi);
		currentmaterial.SetFloat("_BendB",Mathf.Sin(Time.time*framesPerSecond/1000*0.5f)+0.5f+moveyi);
		currentmaterial.SetTexture("_Foam",foamTexture);
		currentmaterial.SetFloat("_FoamStrenght",foamstrenght);
		//control over depth calulations
		currentmaterial.SetFloat("_DepthFactor",(10-depthfactor));
		//Fog distance
		currentmaterial.SetFloat("_DistanceFogAdjust",distancefogadjust);
		// underColor is multiplied by 4 before it reaches the shader.
		currentmaterial.SetColor("_UnderColor",underColor*4);
		//Disturbance calculations
		currentmaterial.SetFloat("_Disturbance",disturbance/10000231);
		currentmaterial.SetFloat("_Turbulance",turbulance);
		currentmaterial.SetVector("_CameraPosition",mycam.transform.position);
		// Divided by 5 here; cases 1 and 3 overwrite it with the raw value.
		currentmaterial.SetFloat("_CoastalFade",coastalfade/5);
		currentmaterial.SetFloat("_SunLight",mysun.intensity);
		currentmaterial.SetFloat("_FoamOnOff",foamonoff);
		currentmaterial.SetFloat("_Flow",flow);
		currentmaterial.SetTexture("_DepthMap",currentdepthmap);
	}//NullCheckEnds
	//Effects when underwater true
	if ( statusunderwater ) {
		// Underwater overrides. The per-type switch is skipped entirely in this state, so only
		// foam, sun spread and the depth map differ from the shared block.
		currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
		//Use sharper edges for reflection
		currentmaterial.SetFloat("_SunSpread",sunspread);
		currentmaterial.SetTexture("_DepthMap",currentdepthmap);
	}
	else
		switch(watertype) {
		// Surface only. Each case runs after the shared block, so any property it sets replaces
		// the shared value for this frame.
		case 0:
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			//Use sharper edges for reflection
			currentmaterial.SetFloat("_SunSpread",sunspread);
		// Case 1, the default type: refraction is halved, reflection and turbulance drop to a
		// tenth, and coastal fade returns to its raw value.
		break;case 1:
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",sunspread);
			currentmaterial.SetFloat("_RefractionPower",(refractionpower*0.5f));
			currentmaterial.SetFloat("_ReflectionPower",(reflectionpower*0.1f));
			currentmaterial.SetFloat("_CoastalFade",coastalfade);
			currentmaterial.SetFloat("_Turbulance",(turbulance*0.1f));
		// Case 2 writes a different property set (_BumpTex, _Blend, _Color, _Emission, _SpecColor)
		// and reuses the caustic frame as the bump texture; _Blend is 1-causticpower.
		break;case 2:
			currentmaterial.SetTexture("_MainTex",maintexTexture);
			currentmaterial.SetTexture("_BumpTex",causticsTexture);
			currentmaterial.SetFloat("_Blend",(1-causticpower));
			//Adjust color to the sun
			currentmaterial.SetColor("_Color",(mainColor*mysun.color));
			currentmaterial.SetColor("_Emission",(causticsColor*mysun.color));
			currentmaterial.SetColor("_SpecColor",specularColor);
			// Tiling shrinks as causticsize grows: 0.5 gives 475 by 475, 10 gives 0, and larger
			// values give negative tiling.
			currentmaterial.SetTextureScale("_MainTex",new Vector2((500-(causticsize*50)),(500-(causticsize*50))));
			currentmaterial.SetTextureScale("_BumpTex",new Vector2((500-(causticsize*50)),(500-(causticsize*50))));
		// Case 3 adds the mix weights, slowed scroll offsets and Gerstner wave settings, with
		// amplitude ×10, frequency ×0.05 and speed ×5.
		break;case 3:
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",sunspread);
			currentmaterial.SetFloat("_RefractionPower",(refractionpower*0.5f));
			currentmaterial.SetFloat("_ReflectionPower",(reflectionpower*0.1f));
			currentmaterial.SetFloat("_CoastalFade",coastalfade);
			currentmaterial.SetFloat("_Turbulance",(turbulance*0.1f));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
			currentmaterial.SetFloat("_MovX",(movexi*0.2f));
			currentmaterial.SetFloat("_MovY",(moveyi*0.2f));
			currentmaterial.SetFloat("_WavesOnOff",wavesonoff);
			currentmaterial.SetFloat("_WavesAmplitude",(wavesamplitude*10));
			currentmaterial.SetFloat("_WavesFrequency",(wavesfrequency*0.05f));
			currentmaterial.SetFloat("_WavesStepness",wavesstepness);
			currentmaterial.SetFloat("_WavesSpeed",(wavesspeed*5));
			currentmaterial.SetFloat("_GerstnerIntensity",wavesintensity);
		break;case 4:
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			// With the default distance of 0, float division gives infinity rather than an
			// exception; cases 7–14 send the same 1/distance.
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
		// Case 5 matches case 3's wave settings except speed ×0.2, and adds _BorderWave and
		// _Gamma.
		break;case 5:
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
			currentmaterial.SetFloat("_MovX",(movexi*0.2f));
			currentmaterial.SetFloat("_MovY",(moveyi*0.2f));
			//Not "Gamma Correct" at this stage;
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_WavesOnOff",wavesonoff);
			currentmaterial.SetFloat("_WavesAmplitude",(wavesamplitude*10));
			currentmaterial.SetFloat("_WavesFrequency",(wavesfrequency*0.05f));
			currentmaterial.SetFloat("_WavesStepness",wavesstepness);
			currentmaterial.SetFloat("_WavesSpeed",(wavesspeed*0.2f));
			currentmaterial.SetFloat("_GerstnerIntensity",wavesintensity);
			currentmaterial.SetFloat("_BorderWave",borderwave);
		break;case 6:
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",sunspread);
			//Not "Gamma Correct" at this stage
			currentmaterial.SetFloat("_Gamma",gamma);
		// Cases 4 and 7–11 send the same list of properties.
		break;case 7:
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
		// Case 8 also writes a console log line on every frame while it is active.
		break;case 8:
			Debug.Log("version 8");
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
		break;case 9:
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
		break;case 10:
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
		break;case 11:
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght*5));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
		// Cases 12–14 share one list. Foam and amplitude go through unscaled, frequency is ×0.01
		// and stepness ×0.1, unlike cases 3 and 5, and _Flow is sent again.
		break;case 12:
			//Advanced settings
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			currentmaterial.SetFloat("_Flow",flow);
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
			currentmaterial.SetFloat("_MovX",(movexi*0.2f));
			currentmaterial.SetFloat("_MovY",(moveyi*0.2f));
			currentmaterial.SetFloat("_WavesOnOff",wavesonoff);
			currentmaterial.SetFloat("_WavesAmplitude",(wavesamplitude));
			currentmaterial.SetFloat("_WavesFrequency",(wavesfrequency*0.01f));
			currentmaterial.SetFloat("_WavesStepness",(wavesstepness*0.1f));
			currentmaterial.SetFloat("_WavesSpeed",(wavesspeed*0.2f));
			currentmaterial.SetFloat("_GerstnerIntensity",wavesintensity);
			currentmaterial.SetFloat("_BorderWave",borderwave);
		break;case 13:
			//Advanced settings, more controllable
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			currentmaterial.SetFloat("_Flow",flow);
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
			currentmaterial.SetFloat("_MovX",(movexi*0.2f));
			currentmaterial.SetFloat("_MovY",(moveyi*0.2f));
			currentmaterial.SetFloat("_WavesOnOff",wavesonoff);
			currentmaterial.SetFloat("_WavesAmplitude",(wavesamplitude));
			currentmaterial.SetFloat("_WavesFrequency",(wavesfrequency*0.01f));
			currentmaterial.SetFloat("_WavesStepness",(wavesstepness*0.1f));
			currentmaterial.SetFloat("_WavesSpeed",(wavesspeed*0.2f));
			currentmaterial.SetFloat("_GerstnerIntensity",wavesintensity);
			currentmaterial.SetFloat("_BorderWave",borderwave);
		break;case 14:
			//Advanced settings, less controllable and automatic
			currentmaterial.SetFloat("_SunPower",sunpower);
			currentmaterial.SetFloat("_FoamStrenght",(foamstrenght));
			currentmaterial.SetFloat("_SunSpread",(1-sunspread));
			currentmaterial.SetFloat("_Gamma",gamma);
			currentmaterial.SetFloat("_GroundPower",groundpower);
			currentmaterial.SetFloat("_Strenght",strenght);
			currentmaterial.SetFloat("_Flow",flow);
			currentmaterial.SetFloat("_Distance",(1/distance));
			currentmaterial.SetFloat("_Mix1",(mix1*0.2f));
			currentmaterial.SetFloat("_Mix2",(mix2*0.2f));
			currentmaterial.SetFloat("_Mix3",(mix3*0.3f));
			currentmaterial.SetFloat("_Mix4",(mix4*0.2f));
			currentmaterial.SetFloat("_MovX",(movexi*0.2f));
			currentmaterial.SetFloat("_MovY",(moveyi*0.2f));
			currentmaterial.SetFloat("_WavesOnOff",wavesonoff);
			currentmaterial.SetFloat("_WavesAmplitude",(wavesamplitude));
			currentmaterial.SetFloat("_WavesFrequency",(wavesfrequency*0.01f));
			currentmaterial.SetFloat("_WavesStepness",(wavesstepness*0.1f));
			currentmaterial.SetFloat("_WavesSpeed",(wavesspeed*0.2f));
			currentmaterial.SetFloat("_GerstnerIntensity",wavesintensity);
			currentmaterial.SetFloat("_BorderWave",borderwave);
		break;}
	//if playing then workaround for other instances, but that will not save the material paramaters after exit play mode
	if ( Application.isPlaying==true) GetComponent<Renderer>().material=currentmaterial;
	else GetComponent<Renderer>().sharedMaterial=currentmaterial;
}//FunctionEnds

public void  OnDestroy () {
}//FunctionEnds

/// <summary>
/// Returns the DepthMap field as it stands.
/// </summary>
public Texture2D  GenerateDepthMap ( string path ,   string layer ,   int sizemap ,   float move ) {
	return DepthMap;
}//FunctionEnds

//META INFO
public void  OnGUI () {
}//FunctionEnds

public void  Main () {
}//FunctionEnds

}//ClassEnds
