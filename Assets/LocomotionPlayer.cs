/*
 * Drives the player character. Each frame it turns manager input into animator locomotion and
 * casts a 3-unit ray from head height to find horses, wagons tagged "Vagoon" and the dog. While
 * riding, it forwards input to the horse's HorseControl. Mounting and seating take two steps:
 * Update snaps the player into place and sets flags, then a coroutine waits 1.6 s before parenting
 * the player and enabling control. FixedUpdate copies the Jump, OnHorse and Sit flags to the
 * Animator, and triggers start the level-complete animation or open and close "Yon" objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(Animator))]
public class LocomotionPlayer : MonoBehaviour 
{
	public List<Transform> cameraTargets;

	public GameObject currentHorse;

	[HideInInspector] public HorseControl horseControl;
	[HideInInspector] public Horse horse;
	
	/// <summary>
	/// The "horseMountPoint" child of the last horse looked at; getOffHorse moves the player back
	/// toward it.
	/// </summary>
	Transform mountPoint;

	protected Animator animator;
	
	bool _jump = false;
	bool _getOnHorse = false;
	bool _sit = false;

	public bool ridingHorse = false;
	float speed;
	float direction;
	
	Locomotion locomotion;

	InputManager inputManager;
	GuiManager guiManager;
	GameManager gameManager;
	
	/// <summary>
	/// Offsets added to the horse backbone position when getOnHorse seats the player.
	/// </summary>
	public float playerHorseZposition = -0.1f;
	public float playerHorseYPosition = -0.3f;
	 
	void Start () {
		
		animator = GetComponent<Animator>();
		locomotion = new Locomotion(animator);

		// All three managers sit on one object tagged "Manager", and Update relies on Start having
		// found them.
		inputManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<InputManager>();
		guiManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<GuiManager>();
		gameManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<GameManager>();
	 
	}

	void Update ()
	{
			if (animator && Camera.main)
			{
				_jump = inputManager.jump;
				
				JoystickToEvents.Do(transform, Camera.main.transform, ref speed, ref direction, inputManager.horizontal, inputManager.vertical);

                // JoystickToEvents leaves speed in 0..1 and direction in -1..1 as a fraction of
                // 180°. For example, with run held and the stick full forward, speed 1 becomes 6,
                // and a target half a turn to the right gives 0.5, or 90°.
                if (inputManager.run)
                {
                    locomotion.Do(speed * 6, direction * 180f);
                }
                else
                {
                    locomotion.Do(speed * 1, direction * 180f);
                }
			}
		
		
		Vector3 lookDirection = transform.forward; 
		// The ray starts 1 unit above the pivot and looks 3 units along the facing direction.
		Vector3 headPos = new Vector3(transform.position.x, transform.position.y+1,transform.position.z);
		Ray ray = new Ray(headPos, lookDirection);
	
		RaycastHit hit;
	
		if(Physics.Raycast(ray, out hit, 3))
		{
			if(hit.transform.gameObject.tag == "Horse" && !ridingHorse)
			{
				
				// Any horse looked at while not riding becomes the current horse, even without
				// pressing use.
				currentHorse = hit.transform.gameObject;

				horseControl = currentHorse.GetComponent<HorseControl>();
				horse = currentHorse.GetComponent<Horse>();
				
				mountPoint = currentHorse.transform.Find("horseMountPoint");
				
				if(inputManager.use)
				{
					// Consuming use here stops the ridingHorse block below from reading the same
					// press as a dismount in this frame.
					inputManager.use = false;
					ridingHorse = true;
					
					transform.position = mountPoint.position;
					transform.rotation = mountPoint.rotation;
					
					StartCoroutine(getOnHorse());
					
					
					_getOnHorse = true;
					
					Camera.main.GetComponent<cameraFollow>().selectedCamera = 1;
				} 
				
			}  
			
			if(hit.transform.gameObject.tag == "Vagoon")
			{
				
				// horse is only set once a horse has been looked at, and the seat comes from that
				// horse's currentVagoon.
				if(inputManager.use && horse != null) 
				{
					inputManager.use = false;
					
					// Root motion is turned off so the animation does not move the player off the
					// seat.
					animator.applyRootMotion = false;
					
					transform.parent = horse.currentVagoon.playerSeatPosition;
					transform.position = horse.currentVagoon.playerSeatPosition.position;
					transform.position = new Vector3(transform.position.x, transform.position.y-0.5f, transform.position.z);
					transform.rotation = horse.currentVagoon.playerSeatPosition.rotation;
					
					
					StartCoroutine(getSit());
					
					
					// ridingHorse is not set here; getSit sets it after 1.6 s, and only then does
					// the steering block run.
					_sit = true;
					
					Camera.main.GetComponent<cameraFollow>().selectedCamera = 1;
					
				} 
			}      
			
			// The dog is matched by its name, not by a tag.
			if(hit.transform.gameObject.name == "dog" && inputManager.use)
			{
				hit.transform.gameObject.GetComponent<DogControl>().idling = false;
				hit.transform.gameObject.GetComponent<AnimalSounds>().PlaySound();
			}  
		}

		// Both horseback and wagon seating reach this block, so either one steers the horse.
		if(ridingHorse)
		{

			guiManager.PanelUst(true);
				
			horseControl._run = inputManager.run;
			horseControl._walk = inputManager.walk;
			horseControl._backWalk = inputManager.backWalk;
			horseControl._speed = inputManager.vertical;

			// With cargo, strafing is halved and only applies while moving forward. For example,
			// horizontal 1 and vertical 0.5 give 0.5, while vertical 0 gives 0.
			if(horse.hasCargo)
				{
					if(inputManager.vertical >= 0.1f)
					{
						horseControl._strafe = inputManager.horizontal/2;
					}
					else 
					{
						horseControl._strafe = 0f;
					}
				}
				else {
					horseControl._strafe = inputManager.horizontal;
				} 
			
			if(inputManager.use)
			{
                guiManager.PanelUst(false);
                inputManager.use = false;
				ridingHorse = false; 

				animator.applyRootMotion = true;
						
				currentHorse.GetComponent<HorseControl>().canControll = false;
				transform.parent = null;
				
				// Only a horseback ride plays the get-off step; a wagon seat just clears _sit.
				if(_getOnHorse)
				{
					StartCoroutine(getOffHorse());
					_getOnHorse = false;
				}
				 
				if(_sit)
				{
					_sit = false;
				}
						
				Camera.main.GetComponent<cameraFollow>().selectedCamera = 0;
			}
		}
			
	
	}
	 
	void FixedUpdate()
	{
		// Update holds the latest input, and this step passes it to the Animator on the physics
		// step.
		animator.SetBool("Jump", _jump);
		 
		animator.SetBool("OnHorse", _getOnHorse);
		
		animator.SetBool("Sit", _sit);

	} 

	IEnumerator getOnHorse()
	{
		// The horse cannot be steered, and the player isn't parented to it, until 1.6 s have
		// passed; a dismount before then leaves it so.
		yield return new WaitForSeconds(1.6f);
		// Stops here if use was pressed during the wait.
		if (!ridingHorse) yield break;
	   
		animator.applyRootMotion = false;
		currentHorse.GetComponent<HorseControl>().canControll = true;
	   
		transform.parent = currentHorse.GetComponent<HorseControl>().backBone.transform;
		transform.position = currentHorse.GetComponent<HorseControl>().backBone.transform.position;
		transform.position = new Vector3(transform.position.x, transform.position.y + playerHorseYPosition, transform.position.z + playerHorseZposition);
		transform.rotation = currentHorse.GetComponent<HorseControl>().horseSaddle.transform.rotation;
	}
	
	IEnumerator getOffHorse()
	{
		yield return new WaitForSeconds(1.6f);
	   
		// This runs once after the delay, so it moves the player only a 10*deltaTime fraction of
		// the way, which is 0.2 at 0.02 s.
		transform.position = Vector3.Slerp(transform.position, mountPoint.position , 10*Time.deltaTime);
		transform.rotation = Quaternion.Slerp(transform.rotation, mountPoint.rotation , 10*Time.deltaTime);
	}
	
	IEnumerator getSit()
	{
		yield return new WaitForSeconds(1.6f);
	   
		// currentHorse comes from the earlier raycast and is the horse that gets control.
		ridingHorse = true;
		currentHorse.GetComponent<HorseControl>().canControll = true;
	}
	
	void OnTriggerEnter(Collider trigg)
	{
		if(trigg.gameObject.tag == "ArrivalPlace")
		{
			StartCoroutine(gameManager.LevelCompleteAnimation());
		}
		
		if(trigg.gameObject.tag == "Yon") 
		{
			trigg.GetComponent<Yon>().Open();
		}
	} 
	void OnTriggerExit(Collider trigg)
	{
		if(trigg.gameObject.tag == "Yon") 
		{
			// Close runs as a coroutine on this component.
			StartCoroutine(trigg.GetComponent<Yon>().Close());
		}
	}
	
}
