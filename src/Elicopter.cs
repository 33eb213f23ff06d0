using UnityEngine;
using System;

// Elicopter -- creato per definizione tipologia endless runner, vedi http://en.wikipedia.org/wiki/Endless_runner
[RequireComponent(typeof(CharacterController))]
public class Elicopter : MonoBehaviour {
	public static event Action<string, Vector3> ElicopterDead;
	
	private bool isInvulnerable = false;
	private bool isControllable = true;
	private CharacterController character;
	private Vector3 moveDirection;
	public float Power = 13f;
	public float Speed = 7f;
	private ControllerColliderHit MapData;
	private bool alreadyDead;
	
	public bool IsControllable{
		get {
			return isControllable;
		} set {
			isControllable = value;
		}
	}
	
	public bool IsInvulnerable{
		get {
			return isInvulnerable;
		} set {
			isInvulnerable = value;
		}
	}
	
	// Use this for initialization
	void Start () {
		character = GetComponent<CharacterController>();
		StartMoving();
	}
	
	// Update is called once per frame
	void Update () {
		if (isControllable) {
			// gestisce input per comandi eli su controller se controllabile
			ManageInput();
			// Vertical speed is capped at ±10 after input. With Power 13, holding from zero
			// reaches the cap in about 0.77 s.
			moveDirection.y = Mathf.Clamp(moveDirection.y, -10f, 10f);
			character.Move( moveDirection * Time.deltaTime );
		}
	}
	
	private void ManageInput ()
	{
		// azzera la direzione y se il player tocca entrambi i bottoni
		if (Managers.Input.Button2.Press && Managers.Input.Button1.Press) {
			// With both buttons held, y is zeroed first. GoUp then still runs, because button 2 is
			// checked first.
			moveDirection.y = 0;
		}
		
		// se premo 2 (up), altrimenti se premo 1 (down)
		if (Managers.Input.Button2.Press) {
			GoUp();	
		} else if (Managers.Input.Button1.Press) {
			GoDown();
		}
	}
	
	public void StartMoving ()
	{
		// mi muovo a una frazione dello speed
		moveDirection.x = Speed / 1.5f;
	}
	
	public void GoDown ()
	{
		moveDirection.y += - (Power * Time.deltaTime);
		moveDirection.x = Speed;
	}
	
	public void GoUp ()
	{
		moveDirection.y += Power * Time.deltaTime;
		moveDirection.x = Speed;
	}
	
	void OnControllerColliderHit (ControllerColliderHit hit)
	{
		MapData = hit;
		// Environment Layer
		if (MapData.gameObject.layer == 31) {
			OnElicopterDead(hit.gameObject.name, hit.point);
		}
	}

	/// <summary>
	/// Sends an outside kill through the same death path, at the current position.
	/// </summary>
	public void PlayerDead (string name)
	{
		OnElicopterDead(name, transform.position);
	}
	
	public void OnElicopterDead (string name, Vector3 position)
	{
		// While invulnerable, death is ignored entirely. Otherwise control stops and the mesh is
		// hidden on every hit. alreadyDead is set after the event fires, so LevelManager's death
		// handler runs only once.
		if (! IsInvulnerable) {
			isControllable = false;
            GetComponentInChildren<SkinnedMeshRenderer>().enabled = false;
			if (ElicopterDead != null && !alreadyDead ) {
				ElicopterDead(name, position);
				alreadyDead = true;
			}
		}
	}
}
